/*
 * Stand-in for the logging library the configurer ships with, which cannot be had here. It writes
 * the caller's type, method, message and exception through System.Diagnostics.Trace.
 */
using System;
using System.Diagnostics;

namespace Jalmenex.Common.Tools.Logging
{
    public static class JalmenexLogging
    {
        public static void LogInfoException(Type type, string methodName, string message, Exception exception)
        {
            Trace.TraceInformation("{0}.{1}: {2} {3}", type, methodName, message, exception);
        }

        public static void LogErrorException(Type type, string methodName, string message, Exception exception)
        {
            Trace.TraceError("{0}.{1}: {2} {3}", type, methodName, message, exception);
        }
    }
}
