// The start: options --assets <folder holding Assets/> (default: found from the working directory, else from
// where run/ was built, see GameHost.FindProjectFolder), --seconds <n> (how long to run), --fps <n>. Each
// line on standard input names a LuaEventID field and up to three parameters, fired as the Lua UI would
// (GameHost.FireLuaEvent), or a C# method the Lua UI calls, with its arguments (GameHost.CallFromLua), or
// "DoRecharge <payChannelType> <productType> <productId> <price> <productName>" (GameHost.DoRecharge), or
// "click <path>", a tap on a C# view's button (GameHost.Click).
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.Threading;

namespace Galvaro.Run
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string projectFolder = null;
            double seconds = 30;
            int fps = 30;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--assets":
                        projectFolder = args[i + 1];
                        break;
                    case "--seconds":
                        seconds = double.Parse(args[i + 1], CultureInfo.InvariantCulture);
                        break;
                    case "--fps":
                        fps = int.Parse(args[i + 1], CultureInfo.InvariantCulture);
                        break;
                    default:
                        Console.Error.WriteLine("Usage: Galvaro.Run [--assets <folder holding Assets/>] [--seconds <n>] [--fps <n>]");
                        return 2;
                }
            }

            projectFolder = projectFolder ?? GameHost.FindProjectFolder(Environment.CurrentDirectory);
            if (projectFolder == null)
            {
                Console.Error.WriteLine("No Assets/GameAssets folder found; give --assets <folder>.");
                return 2;
            }

            ConcurrentQueue<string> lines = new ConcurrentQueue<string>();
            Thread reader = new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    lines.Enqueue(line);
                }
            });
            reader.IsBackground = true;
            reader.Start();

            GameHost host = new GameHost(projectFolder);
            Stopwatch clock = Stopwatch.StartNew();
            double last = 0;
            while (clock.Elapsed.TotalSeconds < seconds && !host.IsQuitting)
            {
                double now = clock.Elapsed.TotalSeconds;
                host.Tick((float)(now - last));
                last = now;
                while (lines.TryDequeue(out string line))
                {
                    if (line.Trim().Length > 0 && !host.FireLuaEvent(line) && !host.CallFromLua(line) && !host.DoRecharge(line) && !host.Click(line))
                    {
                        Console.WriteLine("Not a LuaEventID line, C# call or click: " + line);
                    }
                }

                double wait = last + 1.0 / fps - clock.Elapsed.TotalSeconds;
                if (wait > 0)
                {
                    Thread.Sleep(TimeSpan.FromSeconds(wait));
                }
            }

            return 0;
        }
    }
}
