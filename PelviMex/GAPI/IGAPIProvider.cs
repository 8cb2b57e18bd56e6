/*
 * Contract for registering, updating and revoking batches of element infos, plus begin and end
 * registration transaction calls that each take an object instance and a method or event
 * description.
 */
using System.Collections.Generic;
using PelviMex.View;

namespace PelviMex.GAPI
{
    public interface IGAPIProvider
    {
        void RevokeRegisteredElements(IEnumerable<IUIElementInfo2> elements);
        void UpdateRegisteredElements(IEnumerable<IUIElementInfo2> elements);
        void BeginRegistrationTransaction(object instance, string methodOrEventDesc);
        void EndRegistrationTransaction(object instance, string methodOrEventDesc);
        void RegisterElements(IEnumerable<IUIElementInfo2> elements);
    }
}
