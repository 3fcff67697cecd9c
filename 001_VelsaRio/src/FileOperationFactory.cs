/*
 * Declares a delegate that turns one FileOperation into a DeviceFileOperation array.
 */
namespace VelsaRio
{
    public delegate DeviceFileOperation[] FileOperationFactory(FileOperation fop);
}
