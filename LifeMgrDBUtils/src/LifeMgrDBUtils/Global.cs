/*
 * Provides a static LogException that rethrows the given exception and does not use the message.
 */
using System;
using System.Data.SqlClient;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;

namespace LifeMgrDBUtils
{
    class Global
    {
        public static void LogException(string msg, Exception ex)
        {
            throw ex;
        }
        
    }
}
