namespace OblaDex.Tool.SAppli_Compile_Supporter
{
    /// <summary>
    /// The tool paths of the options dialog, shared like StructProject; a project's own paths
    /// take their place where it enables them.
    /// </summary>
    public struct StructOption
    {
        public static string	sJavac		="";
        public static string	sJavacArgument	="";
        public static string	sPreverify	="";
        public static string	sJar		="";
        public static string	s7Zip		="";
        public static string	sStubClass	="";
        public static string	sJava		="";
        public static string	sProGuard	="";
        public static string	sEmulator		="";
        public static string	sEmulatorArgument	="";
    }
}
