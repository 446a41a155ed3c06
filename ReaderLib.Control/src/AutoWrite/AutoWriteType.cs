/*
 * Holds the chosen write mode and a set of extra features stored as WriteType values. Choosing a
 * new mode clears the features, so features must be added after SetWriteType.
 */
using System.Collections.Generic;

namespace ReaderLib.Control.AutoWrite
{
    /// <summary>
    /// 自动写方式
    /// </summary>
    public class AutoWriteType
    {
        /// <summary>
        /// 写入方式
        /// </summary>
        public enum WriteType
        {
            None,
            Quick,
            Import,
            CopyTID,
            Encrypt
        }

        /// <summary>
        /// 附加功能
        /// </summary>
        public enum ChooseOtherOption
        {
            ChooseNone,
            ChooseEncrypt,
            ChooseLock,
            ChooseU9Lock
        }

        /// <summary>
        /// 公共访问密码
        /// </summary>
        public string ChooseAccessPwd = "00000000";

        private WriteType mWriteType = WriteType.None;
        private List<WriteType> mAdditional = new List<WriteType>();

        /// <summary>
        /// 设置写入方式, 并清除附加功能
        /// </summary>
        public void SetWriteType(WriteType type)
        {
            mWriteType = type;
            mAdditional.Clear();
        }

        /// <summary>
        /// 增加附加功能
        /// </summary>
        public void AddWriteType(WriteType type)
        {
            // The Contains check keeps each feature at most once, so one ClearWriteType call
            // removes it fully.
            if (!mAdditional.Contains(type))
                mAdditional.Add(type);
        }

        /// <summary>
        /// 清除附加功能
        /// </summary>
        public void ClearWriteType(WriteType type)
        {
            mAdditional.Remove(type);
        }

        public bool CheckWriteType(WriteType type)
        {
            return mWriteType == type;
        }

        /// <summary>
        /// 附加功能是否选中, ChooseNone 表示未选任何附加功能
        /// </summary>
        public bool CheckAdditional(ChooseOtherOption option)
        {
            switch (option)
            {
                case ChooseOtherOption.ChooseNone:
                    // ChooseNone is true only when no feature has been added since the last
                    // SetWriteType.
                    return mAdditional.Count == 0;
                case ChooseOtherOption.ChooseEncrypt:
                    return mAdditional.Contains(WriteType.Encrypt);
                // ChooseLock and ChooseU9Lock have no matching stored value here and always give
                // false.
                default:
                    return false;
            }
        }
    }
}
