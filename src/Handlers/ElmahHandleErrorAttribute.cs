namespace Gambling.Handlers {
    using System;
    using System.Web;
    using System.Web.Mvc;
    using Elmah;

    /// <summary>
    /// Runs MVC's own handling first, so ExceptionHandled below shows whether the base filter took
    /// the exception.
    /// </summary>
    public class ElmahHandleErrorAttribute : HandleErrorAttribute {
        public override void OnException(ExceptionContext context) {
            base.OnException(context);

            // This error has been handled and MVC will show our error page, so no
            // need to log the error to Elmah. However, we do want to simulate how Elmah would
            // log the exception here because we are the one handling it.
            var e = context.Exception;
            // Only handled exceptions go on. The signal is tried first, and the error filter is
            // checked only when no signal could be raised, so a signalled error is never logged
            // here as well.
            if (!context.ExceptionHandled ||
                RaiseErrorSignal(e) ||
                IsFiltered(context))
                return;

            LogException(e);
        }

        /// <summary>
        /// False when there is no current HTTP context or no signal for it. The caller then logs
        /// directly.
        /// </summary>
        private static bool RaiseErrorSignal(Exception e) {
            var context = HttpContext.Current;
            if (context == null)
                return false;
            var signal = ErrorSignal.FromContext(context);
            if(signal==null)
                return false;
            signal.Raise(e, context);
            return true;
        }

        private static bool IsFiltered(ExceptionContext context) {
            var config = context.HttpContext.GetSection(
                "elmah/errorFilter") as ErrorFilterConfiguration;

            // Without an elmah/errorFilter section nothing is filtered.
            if (config == null)
                return false;

            var testContext = new ErrorFilterModule.AssertionHelperContext(context.Exception, HttpContext.Current);

            return config.Assertion.Test(testContext);
        }

        /// <summary>
        /// Writes straight to the default error log for the current request.
        /// </summary>
        private static void LogException(Exception e) {
            var context = HttpContext.Current;
            ErrorLog.GetDefault(context).Log(new Elmah.Error(e, context));
        }
    }
    
}
