/*
 * Declares two interfaces: one with read-write address, handle and name properties, the other a
 * language mode plus a MultiLanguageArgs handler.
 */
namespace VelsaRio
{
    interface IDeviceMonitor
    {

        int Address { get; set; }
        int InstruHandle { get; set; }

        string DeviceName { get; set; }
    }

    interface IMultiLanguage
    {
        short LanguageMode { get; set; }
        void OnMenuLanguage(object o, MessageArgs.MultiLanguageArgs e);
    }
}
