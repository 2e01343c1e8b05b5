namespace Rain.Data
{
    public static class Conf
    {
        /// <summary>
        /// Server functions the caller has found available; each is off until the caller sets it.
        /// </summary>
        public static class FuncStatus
        {
            public static bool IsCloneClassesSupported { get; set; }
        }
    }
}
