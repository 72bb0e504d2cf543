// Stand-ins for the ERP client framework's exceptions: MomSysException for a system fault,
// MomBizException for a business rule that refuses the call.
using System;

namespace UFIDA.U8.U8MOMAPIFramework
{
    public class MomSysException : Exception
    {
        public MomSysException(string message) : base(message)
        {
        }
    }

    public class MomBizException : Exception
    {
        public MomBizException(string message) : base(message)
        {
        }
    }
}
