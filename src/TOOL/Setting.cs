namespace TOOL
{
    /// <summary>The result viewer's settings.</summary>
    public static class Setting
    {
        /// <summary>
        /// The names a result file's entries carry (test types, the keys of their "params") and the
        /// texts the result list shows for them.
        /// </summary>
        public static class Template
        {
            public const string XML_BARCODE = "barcode", XML_MESSAGE_BARCODE = "message", XML_PPM = "ppm",
                XML_ASSEMBLY = "assembly", XML_FINAL = "final", XML_RESULT = "result", XML_MESSAGE = "message",
                XML_CODE_READER = "codeReader", XML_SE_RESULT = "seResult", XML_NAME = "name",
                XML_INT_VALUE = "intValue", XML_STRING_VALUE = "stringValue", XML_BASE64_VALUE = "base64Value";

            public const string BARCODE_STEP_NAME = "Barcode", PPM_STEP_NAME = " Speed", FINAL_ASSEMBLY_STEP_NAME = " Final assembly",
                RESULT_STEP_NAME = " Result", MESSAGE_STEP_NAME = " Message", SE_STEP_NAME = " SE",
                PASS = "PASS", FAIL = "FAIL", MS = " ms", VALUE_SECTION = "[", VALUE_POINT = "]";
        }
    }
}
