/*
 * Defines a parameterless void callback type for internet access change notifications.
 */
namespace PelviMex.Internet
{
    public delegate void InternetAccessChangedDelegate();
}
