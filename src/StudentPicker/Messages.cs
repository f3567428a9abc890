namespace StudentPicker
{
    /// <summary>
    /// The main window's licence and mode messages.
    /// </summary>
    static class Messages
    {
        public const string QuestionTrialOver = "试用期已结束，不能使用点名提问，请注册。";
        public const string NotRegistered = "本软件尚未注册，现为试用版。";
        public const string AutoPickingRunning = "正在自动抽选，请先停止抽选。";
        public const string QuestionRunning = "正在点名提问，请先停止点名提问。";
        public const string TrialOver = "试用期已结束，请注册后再使用。";
        public const string ReportNeedsRegistration = "报表功能只对注册用户开放，请注册。";
        public const string RecordingTrialOver = "试用期已结束，不能记录课堂情况，请注册。";
        public const string AutoPickingTrialOver = "试用期已结束，不能使用自动抽选，请注册。";
    }
}
