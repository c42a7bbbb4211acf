using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace DrateVio.Virtual.Services.WS.SolriRa.Apisul
{
    [GeneratedCode("System.Web.Services", "4.0.30319.34209")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class SetVeiculoCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal SetVeiculoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public SetVeiculoResult Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (SetVeiculoResult)results[0];
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.0.30319.34209")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class SetSMPNovoCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal SetSMPNovoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public SetSMPNovoResult Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (SetSMPNovoResult)results[0];
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.0.30319.34209")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class SetPreSMPCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal SetPreSMPCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public SetPreSMPResultVIAGENSVIAGEM[][] Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (SetPreSMPResultVIAGENSVIAGEM[][])results[0];
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.0.30319.34209")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class CancelSMPCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal CancelSMPCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public CancelSMPResult Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (CancelSMPResult)results[0];
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.0.30319.34209")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class SetSMPNovoByteZipCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal SetSMPNovoByteZipCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public System.Xml.XmlNode Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (System.Xml.XmlNode)results[0];
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.0.30319.34209")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class SetCargaCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal SetCargaCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public SetCargaResult Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (SetCargaResult)results[0];
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.0.30319.34209")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class SetTecnologiaCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal SetTecnologiaCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public SetTecnologiaResult Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (SetTecnologiaResult)results[0];
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.0.30319.34209")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class SetLocalizadorCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal SetLocalizadorCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public SetLocalizadorResult Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (SetLocalizadorResult)results[0];
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.0.30319.34209")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class SetPontoGeoCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal SetPontoGeoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public SetPontoGeoResult Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (SetPontoGeoResult)results[0];
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.0.30319.34209")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class SetPontoInboundCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal SetPontoInboundCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public SetPontoInboundResult Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (SetPontoInboundResult)results[0];
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.0.30319.34209")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class SetPontoEntregaCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal SetPontoEntregaCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public SetPontoEntregaResult Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (SetPontoEntregaResult)results[0];
            }
        }
    }
}
