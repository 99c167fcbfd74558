/*
 * Holds one program-wide set of project settings as static fields: file and path strings paired
 * with enable flags, application name, version and vendor, icon and record-store options,
 * permission switches, and emulator settings. There are no methods, so any code reads and writes
 * these values directly. Because they are static, every reader sees the most recent assignment. No
 * call order is imposed. Until assigned, the strings start empty, the flags false, the count zero,
 * and eJSCL at JSCL122.
 */
using System.Text;		//for global
using System.IO;		//for global
using System.Windows.Forms;		//for utilities
using System.Xml;		//for XML
using System.Drawing;		//for Icon
using System.Diagnostics;		//for Debug class
using System.ComponentModel;		//for API30







namespace OblaDex.Tool.SAppli_Compile_Supporter
{
    /// <summary>
    /// Every member is static, so an instance of this struct carries no data of its own; values are
    /// reached through the type name.
    /// </summary>
    public struct StructProject
    {
        //------------------------------------

        public static string	sProjectFileName	="";
        public static string	sProjectPath		="";

        //-----------------------------------

        public static string	sJar		="";
        public static string	sJavac		="";
        public static string	sJavacArgument	="";
        public static string	sPreverify	="";
        public static string	sStubClass	="";

        public static string	sName		="";
        public static string	sVersion	="";
        public static string	sVendor		="";
        
        public static bool	bIconEnabled;
        public static string	sIconFileName	="";
        
        public static bool	bRecordStoreEnabled;	//0.0.0.12 - Spec Extention
        /// <summary>
        /// As an unassigned static int this starts at 0, independent of bRecordStoreEnabled.
        /// </summary>
        public static int		iRecordStore;		//0.0.0.12 - Spec Extention
        /// <summary>
        /// This is the only field whose initial value is not the type default.
        /// </summary>
        public static EnumJSCL	eJSCL	=EnumJSCL.JSCL122;	//0.0.0.12 - Spec Extention

        //------------------------------------

        public static bool bJarEnabled;
        public static bool	bJavacEnabled;
        public static bool	bPreverifyEnabled;
        public static bool	bStubClassEnabled;

        //0.0.0.11 additional for JAD
        public static bool	bJavaEnabled;
        public static string	sJava		="";

        public static bool	bProGuardEnabled;
        public static string	sProGuard	="";

        public static bool	b7ZipEnabled;
        public static string	s7Zip		="";

        public static bool	bPermissionHttp;
        public static bool	bPermissionHttps;
        public static bool	bPermissionRead;
        public static bool	bPermissionWrite;
        public static bool	bPermissionCamera;
        public static bool	bPermissionBarcode;
        public static bool	bPermissionSecurity;

        //------------------------------------

        public static string	sProjectName	="";
        public static string	sClassName	="";

        //------------------------------------

        public static bool	bEmulatorEnabled	;	//+++0.0.0.13
        public static string sEmulator		="";
        public static string	sEmulatorArgument	="";
    }
}
