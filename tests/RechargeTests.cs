// Recharge (job 22): DoRecharge as the Lua shop calls it, the order over HTTP from the order stand-in, the pay
// call to the platform SDK stand-in (unpaid unless the test says paid), and the tip each outcome shows.
using System.Collections.Generic;
using Galvaro.Server;
using GameFramework.Event;
using UnityGameFramework.Runtime;
using Xunit;

namespace Galvaro.Tests
{
    using Assert = Xunit.Assert;

    /// <summary>
    /// Each test pairs a ServerGame with an OrderServer on the default port, and both are disposed
    /// when their using blocks end; the timeout test starts no order server.
    /// </summary>
    public sealed class RechargeTests
    {
        /// <summary>Runs the game to the login scene (configs, dictionary and tables loaded), then recharges.</summary>
        private static string Recharge(ServerGame game, string productId)
        {
            Assert.True(game.Reached("ProcedureLogin", 30));
            List<string> tips = new List<string>();
            // Collects the user data of each opened tips form, so the first entry is the tip that
            // reports the recharge outcome.
            GameEntry.Event.Subscribe(OpenUIFormSuccessEventArgs.EventId, (object sender, GameEventArgs e) =>
            {
                LuaForm form = ((OpenUIFormSuccessEventArgs)e).UIForm.Logic as LuaForm;
                if (form != null && form.FormID == Constant.UIFormID.UITipsForm)
                {
                    tips.Add((string)form.FormUserData);
                }
            });

            // The pay item fields are all strings; only the product id differs between the tests.
            GameEntry.Recharge.DoRecharge(new DoPaySingleItemInfo { PayChannelType = "0019", ProductType = "1", ProductID = productId, Price = "6", ProductName = "Gold60" });
            // Waits up to the given limit for a tip and returns the first one; later tips are
            // ignored.
            Assert.True(game.RunUntil(() => tips.Count > 0, 20));
            return tips[0];
        }

        [Fact]
        public void PaymentNotMadeEndsAsFailed()
        {
            using (ServerGame game = new ServerGame())
            using (new OrderServer(OrderServer.DefaultPort))
            {
                string tip = Recharge(game, "101");
                Assert.Equal(GameEntry.Localization.GetString("Pay.RechargeDefeated"), tip);
            }
        }

        [Fact]
        public void PaymentMadeCompletes()
        {
            using (ServerGame game = new ServerGame())
            using (new OrderServer(OrderServer.DefaultPort))
            {
                // Sets the platform SDK's next pay answer to paid, which turns the outcome into
                // success.
                UnityEngine.AndroidPlatformSdk.AnswerNextPayPaid();
                string tip = Recharge(game, "101");
                Assert.Equal(GameEntry.Localization.GetString("Pay.RechargeSuccess"), tip);
            }
        }

        [Fact]
        public void RefusedOrderFails()
        {
            using (ServerGame game = new ServerGame())
            using (new OrderServer(OrderServer.DefaultPort))
            {
                // An empty product id is refused when the order is requested, so the flow ends
                // with the order-id error.
                string tip = Recharge(game, string.Empty);
                Assert.Equal(GameEntry.Localization.GetString("Pay.GetOrderIDError"), tip);
            }
        }

        [Fact]
        public void UnansweredOrderTimesOut()
        {
            // No OrderServer is started here, so the order request gets no answer and the flow
            // times out.
            using (ServerGame game = new ServerGame())
            {
                string tip = Recharge(game, "101");
                Assert.Equal(GameEntry.Localization.GetString("Pay.GetOrderIDTimeout"), tip);
            }
        }
    }
}
