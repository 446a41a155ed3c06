/*
 * Tracks one automatic tag-write cycle as one status value, whose step and result parts are read
 * through the two masks, plus a send state that paces commands. A caller starts a step with
 * SetStatus, marks the command sent with SetSendStatus, and records the reply with a result value.
 * SendDelayTimer, called on a timer, runs the next action only when no sent command is pending or
 * its wait has run out.
 */
using System;

namespace ReaderLib.Control.AutoWrite
{
    /// <summary>
    /// 自动写标签状态: 高字节为步骤(TAG_TYPE_MASK), 低字节为结果(TAG_ACTION_MASK)
    /// </summary>
    public class AutoWriteClass
    {
        /// <summary>
        /// 等待应答的最长时间(毫秒), 超时则放弃当前步骤重新开始
        /// </summary>
        public const int SEND_TIMEOUT = 500;

        private AWTagStatus mStatus = AWTagStatus.TAG_NON;
        private AWSendStatus mSendStatus = AWSendStatus.STOP;
        private DateTime mDTSend = DateTime.Now;
        private bool mIsBusy = false;

        public bool IsRun { get; set; }

        /// <summary>
        /// 当前标签开始读取的时间
        /// </summary>
        public DateTime DTCur { get; set; }

        /// <summary>
        /// TAG_NON 重新开始; TAG_OK/TAG_ERROR 记录当前步骤的结果; 其他为开始新步骤
        /// </summary>
        public void SetStatus(AWTagStatus status)
        {
            if (status == AWTagStatus.TAG_NON)
            {
                mStatus = AWTagStatus.TAG_NON;
                mSendStatus = AWSendStatus.STOP;
            }
            else if ((status & AWTagStatus.TAG_TYPE_MASK) == 0)
            {
                // Keeps the current step bits and ORs in the result. Setting the send state to
                // OVER lets the next timer tick run proc at once.
                mStatus = (mStatus & AWTagStatus.TAG_TYPE_MASK) | status;
                mSendStatus = AWSendStatus.OVER;
            }
            else
            {
                // A new step replaces the whole value, so the previous step's result is dropped
                // unless status itself carries result bits.
                mStatus = status;
            }
        }

        public bool CheckStatus(AWTagStatus status)
        {
            return (mStatus & AWTagStatus.TAG_TYPE_MASK) == status;
        }

        public AWTagStatus GetStatusType()
        {
            return mStatus & AWTagStatus.TAG_TYPE_MASK;
        }

        public AWTagStatus GetStatusAction()
        {
            return mStatus & AWTagStatus.TAG_ACTION_MASK;
        }

        public void SetSendStatus(AWSendStatus status)
        {
            mSendStatus = status;
            // This time stamp starts the SEND_TIMEOUT wait that SendDelayTimer measures.
            mDTSend = DateTime.Now;
        }

        /// <summary>
        /// 定时调用: 已发命令未应答时等待, 超时放弃当前步骤; proc 执行中(会处理消息)不重入
        /// </summary>
        public void SendDelayTimer(ActionNonUnsafe proc)
        {
            if (mIsBusy)
                return;
            if (mSendStatus == AWSendStatus.START)
            {
                // Example: a command marked START 300 ms ago returns here. At 500 ms or more the
                // cycle is reset to TAG_NON and proc runs anyway.
                if (DateTime.Now.Subtract(mDTSend).TotalMilliseconds < SEND_TIMEOUT)
                    return;
                SetStatus(AWTagStatus.TAG_NON);
            }
            mIsBusy = true;
            try
            {
                proc();
            }
            finally
            {
                mIsBusy = false;
            }
        }
    }
}
