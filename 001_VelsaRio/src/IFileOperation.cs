/*
 * Declares a file-operation interface covering setup, type, sort and location changes, execution,
 * header loading and disposal.
 */
using System.Windows.Forms;

namespace VelsaRio
{
    interface IFileOperation
    {
        void Initialize();      //For hardware
        void InitOnce();
        void ChangeFileType();
        void ChangeSortType();
        void ChangeSortOrder();
        void ChangeLocation(int loc);
        void Execute();
        void GetFileHeads();
        void Dispose();
    }
}
