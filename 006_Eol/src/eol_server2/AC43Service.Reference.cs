namespace Eol.eol_server2 {

[System.ComponentModel.DesignerCategory("code")]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.9037.0")]
public class query_cjh_configCompletedEventArgs: System.ComponentModel.AsyncCompletedEventArgs {
    internal query_cjh_configCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
        : base(exception, cancelled, userState) {
    }

    public System.Data.DataSet Result {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get;
    }
}

[System.ComponentModel.DesignerCategory("code")]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.9037.0")]
public class query_cbcuPFileInfoCompletedEventArgs: System.ComponentModel.AsyncCompletedEventArgs {
    internal query_cbcuPFileInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
        : base(exception, cancelled, userState) {
    }

    public System.Data.DataSet Result {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get;
    }
}

[System.ComponentModel.DesignerCategory("code")]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.9037.0")]
public class query_PFileInfo_fdjhCompletedEventArgs: System.ComponentModel.AsyncCompletedEventArgs {
    internal query_PFileInfo_fdjhCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
        : base(exception, cancelled, userState) {
    }

    public System.Data.DataSet Result {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get;
    }
}
}
