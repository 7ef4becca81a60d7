/*
 * Keeps the saved login accounts in memory as mLisAccount and mirrors them into the section/key
 * store held in m_SettingData. InitSetting reads the account count and last login type from the
 * AccountInfoData section, then loads sections Account1 to AccountN into the list. Most methods
 * that change data edit the list and then call RebuildFile, either always or when bRebuild is
 * true. RebuildFile renumbers every section from list order and writes it back, so list index 0 is
 * stored as Account1. The list stays empty until InitSetting has run.
 */
using System.Collections.Generic;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    public class AccountSetting : SettingBase
    {

        /// <summary>
        /// Count read from the file at load time. RebuildFile sets it to mLisAccount.Count, so it
        /// can differ from the list until the next rebuild.
        /// </summary>
        public int m_AccountNumber;

        /// <summary>
        /// One saved account. Each field keeps its own section ("Account" plus a 1-based number)
        /// and key, so the account can be matched by section and key.
        /// </summary>
        public class Account
        {
            public SettingValue mAccountID;
            public SettingValue mPassword;
            public SettingValue mUserName;
        }


        /// <summary>
        /// Prefix for per-account section names, for example "Account3" for the third saved
        /// account.
        /// </summary>
        public string AccountDataName = "Account";
        /// <summary>
        /// Most recently used account first: AddAccount inserts or moves an account to index 0.
        /// </summary>
        public List<Account> mLisAccount = new List<Account>();

        /// <summary>
        /// Written to AccountInfoData/LastLoginType on each rebuild; AddAccount changes it only for
        /// login types of 4 or more.
        /// </summary>
        private int mLastLoginType = 0;
        public string TempUserName { get; set; } = "";

        /// <summary>
        /// SetFilePath and SetFileType run before the m_SettingPath check, so the path is known
        /// before LoadFile reads the data.
        /// </summary>
        public void InitSetting()
        {
            SetFilePath();
            SetFileType("AccountSettingFile");
            m_SettingName = ("AccountSetting");
            if (m_SettingPath != null)
            {
                LoadFile();
                // int.Parse throws if the stored text is not an integer. A missing key falls back
                // to "0", which loads no accounts.
                m_AccountNumber = int.Parse(m_SettingData.GetString("AccountInfoData", "Number", "0"));
                mLastLoginType = int.Parse(m_SettingData.GetString("AccountInfoData", "LastLoginType", "0"));

                // Sections are 1-based, so Number = 2 reads Account1 and Account2. A missing
                // section yields empty strings, not an error.
                for (int i = 1; i <= m_AccountNumber; i++)
                {
                    string accountID = m_SettingData.GetString(AccountDataName + i.ToString(), "Account.AccountID", string.Empty);
                    string password = m_SettingData.GetString(AccountDataName + i.ToString(), "Account.Password", string.Empty);
                    string username = m_SettingData.GetString(AccountDataName + i.ToString(), "Account.UserName", string.Empty);
                    Account account = new Account();
                    account.mAccountID = new SettingValue((AccountDataName + i.ToString()), "Account.AccountID", accountID, null);
                    account.mPassword = new SettingValue((AccountDataName + i.ToString()), "Account.Password", password, null);
                    account.mUserName = new SettingValue((AccountDataName + i.ToString()), "Account.UserName", username, null);
                    mLisAccount.Add(account);
                }
            }

        }
        /// <summary>
        /// Matches only the AccountID value's section and key. For example, ("Account2",
        /// "Account.AccountID") returns the second account's ID. Any other key, such as
        /// Account.Password, returns an empty string.
        /// </summary>
        public string GetValue(string strSection, string strKey)
        {
            foreach (var account in mLisAccount)
            {
                if (account.mAccountID.Section == strSection && account.mAccountID.Key == strKey)
                {
                    return account.mAccountID.Value;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Builds the section name from a 1-based number, so 2 becomes "Account2".
        /// </summary>
        public string GetValue(int nSection, string strKey)
        {
            return GetValue(AccountDataName + nSection.ToString(), strKey);
        }

        /// <summary>
        /// Goes through ChangeValue, so only the AccountID of an existing section can change. A
        /// section/key pair that doesn't match changes nothing and writes nothing.
        /// </summary>
        public void SetString(string strSection, string strKey, string strValue, bool bRebuild = true)
        {
            SettingValue changedValue = new SettingValue(strSection, strKey, strValue, null);
            ChangeValue(changedValue, bRebuild);
        }

        public void SetString(int nSection, string strKey, int nValue, bool bRebuild = true)
        {
            SetString(AccountDataName + nSection.ToString(), strKey, nValue.ToString(), bRebuild);
        }

        public void SetString(int nSection, string strKey, string strValue, bool bRebuild = true)
        {
            SetString(AccountDataName + nSection.ToString(), strKey, strValue, bRebuild);
        }

        public void SetString(string strSection, string strKey, int nValue, bool bRebuild = true)
        {
            SetString(strSection, strKey, nValue.ToString(), bRebuild);
        }

        public int GetLastLoginType()
        {
            return mLastLoginType;
        }

        public void RebuildFile()
        {
            // Brings the stored count in line with the list before it is written out.
            m_AccountNumber = mLisAccount.Count;
            m_SettingData.SetString("AccountInfoData", "Number", m_AccountNumber.ToString(), false);
            m_SettingData.SetString("AccountInfoData", "LastLoginType", mLastLoginType.ToString(), false);
            // Pre-incremented in the loop, so the first list entry is written as Account1. Gaps
            // left by deleted accounts close up.
            int nSection = 0;

            foreach (var account in mLisAccount)
            {
                nSection++;
                // Replaces each SettingValue so its section matches the new position. Later calls
                // to GetValue and ChangeValue match on section, so they depend on this
                // renumbering.
                account.mAccountID = new SettingValue((AccountDataName + nSection.ToString()), "Account.AccountID", account.mAccountID.Value, null);
                account.mPassword = new SettingValue((AccountDataName + nSection.ToString()), "Account.Password", account.mPassword.Value, null);
                account.mUserName = new SettingValue((AccountDataName + nSection.ToString()), "Account.UserName", account.mUserName.Value, null);
                m_SettingData.SetString(AccountDataName + nSection.ToString(), "Account.AccountID", account.mAccountID.Value, false);
                m_SettingData.SetString(AccountDataName + nSection.ToString(), "Account.Password", account.mPassword.Value, false);
                m_SettingData.SetString(AccountDataName + nSection.ToString(), "Account.UserName", account.mUserName.Value, false);
            }

            // Set calls above pass false and leave the write to this single call.
            m_SettingData.RebuildIniFile();
        }

        /// <summary>
        /// Stops at the first account whose AccountID section and key match. The rebuild happens
        /// only when bRebuild is true and a match is found.
        /// </summary>
        public void ChangeValue(SettingValue changedValue, bool bRebuild = false)
        {
            foreach (var account in mLisAccount)
            {
                if (account.mAccountID.Section == changedValue.Section && account.mAccountID.Key == changedValue.Key)
                {
                    account.mAccountID.Value = changedValue.Value;
                    if (bRebuild)
                    {
                        RebuildFile();
                    }
                    break;
                }
            }
        }


        /// <summary>
        /// An empty or null ID changes nothing and writes nothing.
        /// </summary>
        public void AddAccount(string strAccountID, string strPassword, string strUserName)
        {
            if (string.IsNullOrEmpty(strAccountID))
            {
                return;
            }
            
            // For login types 4, 5 or higher, only the last login type is recorded and saved; the
            // account list is left unchanged.
            int nType = GameEntry.GameLogic.LoginLogic.CurrentLoginType;
            if (nType == 4 
                || nType == 5 
                || nType > 5)
            {
                mLastLoginType = nType;
                RebuildFile();
                return;
            }
            
            // An existing ID is moved to the front with its password and user name updated. The
            // loop returns right after changing the list, so the enumeration does not continue
            // over it.
            foreach (var account in mLisAccount)
            {
                if (strAccountID == account.mAccountID.Value)
                {
                    Account oldaccount = account;
                    mLisAccount.Remove(account);
                    oldaccount.mPassword.Value = strPassword;
                    oldaccount.mUserName.Value = strUserName;
                    Log.Debug("oldaccount.mUserName.Value:" + oldaccount.mAccountID.Value);
                    mLisAccount.Insert(0, oldaccount);

                    RebuildFile();
                    return;
                }
            }

            // This section number is temporary, because RebuildFile renumbers the new front entry
            // to Account1.
            int nSection = m_AccountNumber + 1;
            Account newaccount = new Account();
            newaccount.mAccountID = new SettingValue((AccountDataName + nSection.ToString()), "Account.AccountID", strAccountID, null);
            newaccount.mPassword = new SettingValue((AccountDataName + nSection.ToString()), "Account.Password", strPassword, null);
            newaccount.mUserName = new SettingValue((AccountDataName + nSection.ToString()), "Account.UserName", strUserName, null);
            mLisAccount.Insert(0, newaccount);

            RebuildFile();
        }

        /// <summary>
        /// Removes only the first account with a matching ID and rewrites the file. An unknown ID
        /// changes nothing.
        /// </summary>
        public void DeleteAccount(string strAccount)
        {
            foreach (var account in mLisAccount)
            {
                if (account.mAccountID.Value == strAccount)
                {
                    mLisAccount.Remove(account);
                    RebuildFile();
                    return;
                }
            }
        }

        public int GetAccountNumber()
        {
            return m_AccountNumber;
        }

        /// <summary>
        /// Indexes the in-memory list (0 = most recent), not the 1-based section number. An index
        /// outside the list throws.
        /// </summary>
        public string GetAccountIDByIndex(int nIndex)
        {
            return mLisAccount[nIndex].mAccountID.Value;
        }

        public string GetPasswordByIndex(int nIndex)
        {
            return mLisAccount[nIndex].mPassword.Value;
        }

        public string GetUserNameByIndex(int nIndex)
        {
            return mLisAccount[nIndex].mUserName.Value;
        }
        /// <summary>
        /// The bound check uses m_AccountNumber, the count from the last load or rebuild.
        /// </summary>
        public void SetPasswordByIndex(string strNewPassword, int nIndex, bool bRebuild = true)
        {
            if (nIndex >= m_AccountNumber)
            {
                Log.Warning("Index is over the size of account!");
                return;
            }

            mLisAccount[nIndex].mPassword.SetValue(strNewPassword);
            
            if (bRebuild)
            { 
                RebuildFile();
            }
        }

        /// <summary>
        /// The bound check uses the current list size. A negative index still throws when the list
        /// is indexed.
        /// </summary>
        public void SetUserNameByIndex(string strNewUserName, int nIndex, bool bRebuild = true)
        {
            if (nIndex >= mLisAccount.Count)
            {
                Log.Warning("Index is over the size of account!");
                return;
            }

            mLisAccount[nIndex].mUserName.SetValue(strNewUserName);

            if (bRebuild)
            {
                RebuildFile();
            }
        }

        /// <summary>
        /// Updates the first account whose ID matches. If none matches, it only logs a warning.
        /// </summary>
        public void SetUserNameByAccountID(string strNewUserName, string strAccountID, bool bRebuild = true)
        {
            foreach (var account in mLisAccount)
            {
                if (strAccountID == account.mAccountID.Value)
                {
                    account.mUserName.SetValue(strNewUserName);

                    if (bRebuild)
                    {
                        RebuildFile();
                    }
                    return;
                }
            }
            Log.Warning("AccountID is not exist!");
        }


    }

}
