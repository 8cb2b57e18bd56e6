/*
 * Brackets a block of work as one GAPI registration transaction. Construction begins it and
 * disposal ends it with the same instance and description, so it fits a using statement. When
 * GAPIProvider is disabled, neither step does anything.
 */
using System;

namespace PelviMex.GAPI
{
    public class UpdateTransaction : IDisposable
    {
        private object instance;
        private string methodOrEventDesc;
        public UpdateTransaction(object instance, string methodOrEventDesc)
        {
            if (GAPIProvider.IsEnabled)
            {
                this.instance = instance;
                this.methodOrEventDesc = methodOrEventDesc;
                GAPIProvider.BeginRegistrationTransaction(instance, methodOrEventDesc);
            }
        }

        void IDisposable.Dispose()
        {
            if (GAPIProvider.IsEnabled)
            {
                GAPIProvider.EndRegistrationTransaction(instance, methodOrEventDesc);
            }
        }
    }
}
