namespace OblaDex.Tool.SAppli_Compile_Supporter
{
    /// <summary>
    /// JSCLのバージョンを指定するためのパラメータ
    /// </summary>
    public enum EnumJSCL
    {
        /// <summary>
        /// JSCL1.2.2（D504Iなどに搭載のプラットフォーム）対応
        /// </summary>
        JSCL122,
        /// <summary>
        /// JSCL1.3.2（D506Iなどに搭載のプラットフォーム）対応
        /// </summary>
        JSCL132,
        /// <summary>
        /// （JSCL13対応+通称「メガアプリ」）対応
        /// </summary>
        MEXA,
    }
}
