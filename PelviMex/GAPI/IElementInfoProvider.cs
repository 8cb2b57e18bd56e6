/*
 * Contract for initializing and registering, updating and revoking element infos, plus a derived
 * add step.
 */
using PelviMex.View;

namespace PelviMex.GAPI
{
    public interface IElementInfoProvider
    {
        void InitAndRegisterElementInfos();
        void UpdateElementInfos();
        void RevokeElementInfos();

        void DerivedAddElementInfos();
    }
}
