namespace d
{
    /// <summary>
    /// The main window's licence and mode messages.
    /// </summary>
    static class mess
    {
        public const string Number123 = "试用期已结束，不能使用点名提问，请注册。";
        public const string Number201 = "本软件尚未注册，现为试用版。";
        public const string Number261 = "正在自动抽选，请先停止抽选。";
        public const string Number262 = "正在点名提问，请先停止点名提问。";
        public const string Number295 = "试用期已结束，请注册后再使用。";
        public const string Number313 = "报表功能只对注册用户开放，请注册。";
        public const string Number339 = "试用期已结束，不能记录课堂情况，请注册。";
        public const string Number381 = "试用期已结束，不能使用自动抽选，请注册。";
    }
}
