/*
 * Wraps one setting's text and offers int, float and bool views that are parsed lazily and cached,
 * each behind its own flag, until the text changes. The SetValue overloads turn typed values into
 * text. The string overload skips unchanged text, clears the caches and then calls the optional
 * change callback.
 */
namespace Galvaro
{
	public class SettingValue
	{
		/// <summary>
		/// This cache flag covers only the int view; the float and bool views have their own flags.
		/// </summary>
		private bool mHasGetValue; //是否已经运算过
		private bool mHasFloatValue;
		private bool mHasBoolValue;
		private int mIntValue;
		private float mFloatValue;
		private bool mBoolValue;

		/// <summary>
		/// Assigning Value directly bypasses SetValue, so the cached views keep their old results
		/// and no callback fires.
		/// </summary>
		public string Value { get; set; }
		public string DefaultValue { get; set; }
		public string Section { get; set; }
		public string Key { get; set; }

		public System.Action<SettingValue> mOnValueChange;

		public SettingValue(string strSection, string strKey, string strValue, System.Action<SettingValue> OnChange)
		{
			this.Section = strSection;
			this.Key = strKey;
			this.Value = strValue;
			this.mOnValueChange = OnChange;
		}

		public int GetIntValue()
		{
			if (!mHasGetValue)
			{
				mHasGetValue = true;
				mIntValue = Value.GetIntValue();
			}

			return mIntValue;
		}

		public float GetFloatValue()
        {
			if (!mHasFloatValue)
			{
				mHasFloatValue = true;
				mFloatValue = Value.GetFloatValue();
			}

			return mFloatValue;
        }

		public bool GetBoolValue()
		{
			if (!mHasBoolValue)
			{
				mHasBoolValue = true;
				mBoolValue = Value.GetBoolValue();
			}

			return mBoolValue;
		}

		public void SetValue(string value)
		{
			if (Value == value) return;

			Value = value;
			// Clearing the flags makes the next Get call parse the new text.
			mHasGetValue = false;
			mHasFloatValue = false;
			mHasBoolValue = false;

			if (mOnValueChange != null)
				mOnValueChange(this);
		}

		public void SetValue(bool value)
        {
			// True is stored as "1" and false as "0".
			string strValue = value ? "1" : "0";//默认0是关闭
			SetValue(strValue);
		}

		public void SetValue(int value)
		{
			SetValue(value.ToString());
		}

		public void SetValue(float value)
        {
			SetValue(value.ToString());
        }
	}
}
