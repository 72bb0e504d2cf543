// Stand-ins for the ERP client framework's context, API address and broker. Invoke runs the
// operation on the ERP server stand-in (ErpServer.cs) instead of a real server.
using System;
using System.Collections.Generic;
using UFIDA.U8.U8APIFramework.Parameter;
using UFIDA.U8.U8MOMAPIFramework;

namespace UFIDA.U8.U8APIFramework
{
    /// <summary>
    /// Imitates the ERP client's API call: a broker gathers named values and business objects, and
    /// Invoke refuses unless the context's login is signed in, then passes both collections to
    /// ErpServer.Run, which reads and fills them in place. Invoke keeps any failure as an
    /// exception, wrapping other kinds as MomSysException, and returns false.
    /// </summary>
    public class U8EnvContext
    {
        private readonly Dictionary<string, object> apiContext = new Dictionary<string, object>();

        public U8Login.clsLogin U8Login { get; set; }

        public void SetApiContext(string name, object value)
        {
            apiContext[name] = value;
        }
    }

    public class U8ApiAddress
    {
        internal readonly string Address;

        public U8ApiAddress(string address)
        {
            Address = address;
        }
    }

    public class U8ApiBroker
    {
        private readonly U8ApiAddress address;
        private readonly U8EnvContext context;
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();
        private readonly Dictionary<string, BusinessObject> boParams = new Dictionary<string, BusinessObject>();
        private object returnValue;
        private Exception exception;

        public U8ApiBroker(U8ApiAddress address, U8EnvContext context)
        {
            this.address = address;
            this.context = context;
        }

        /// <summary>Inputs and results share one set of named values.</summary>
        public void AssignNormalValue(string name, object value)
        {
            values[name] = value;
        }

        public object GetResult(string name)
        {
            return values.TryGetValue(name, out object value) ? value : null;
        }

        /// <summary>The named business object, empty on first use.</summary>
        public BusinessObject GetBoParam(string name)
        {
            if (!boParams.TryGetValue(name, out BusinessObject bo))
                boParams[name] = bo = new BusinessObject();
            return bo;
        }

        public void SetBoParam(string name, BusinessObject bo)
        {
            boParams[name] = bo;
        }

        /// <summary>Runs the operation; on failure keeps the exception and returns false.</summary>
        public bool Invoke()
        {
            exception = null;
            returnValue = null;
            try
            {
                if (context == null || context.U8Login == null || !context.U8Login.SignedIn)
                    throw new MomSysException("未登录");
                returnValue = ErpServer.Run(address.Address, values, boParams);
                return true;
            }
            catch (Exception ex)
            {
                exception = ex is MomSysException || ex is MomBizException ? ex : new MomSysException(ex.Message);
                return false;
            }
        }

        public Exception GetException()
        {
            return exception;
        }

        public string GetExceptionString()
        {
            return exception == null ? "" : exception.Message;
        }

        public object GetReturnValue()
        {
            return returnValue;
        }

        public void Release()
        {
            values.Clear();
            boParams.Clear();
            returnValue = null;
            exception = null;
        }
    }
}
