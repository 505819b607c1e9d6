/*
 * Resources handed to a disposal controller; BusLineBase registers itself on construction.
 */
namespace RAGE_Transportation.Classes
{
    public interface IDisposableRes
    {
        void RegisterDisposableRes(IDisposableRes resource);
        void Dispose();
    }
}
