/*
 * Declares a parameterless delegate returning nothing, named for adding element infos.
 */
namespace PelviMex.GAPI
{
    public delegate void AddElementInfos();
}
