using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Base for device file commands; shares the listing, filtering and sorting logic, and
    /// subclasses supply the command itself through Execute(Int32).
    /// </summary>
    public abstract class DeviceFileOperation:IFileOperation
    {
        protected FileOperation fop;     //Used to get elements in FileOperation Component.
        protected int orderindex;
        /// <summary>
        /// Constructor of the abstract class.
        /// </summary>
        /// <param name="fop">The pointer of the FileOperation component.</param>
        public DeviceFileOperation(FileOperation fop)
        {
            this.fop = fop;
            orderindex = 0;
        }

        /// <summary>
        /// Designates the file to be the beginning or the end.
        /// </summary>
        /// <param name="loc">0:Designates the location on the begining.
        /// further 1: Designates the location on the end.</param>
        public abstract void ChangeLocation(int loc);

        /// <summary>
        /// When dialog opened, refresh files.
        /// </summary>
        public abstract void Initialize();

        /// <summary>
        /// When dialog opened, initial interface...
        /// </summary>
        public abstract void InitOnce();

        /// <summary>
        /// Change the file format based on the file type.
        /// </summary>
        public virtual void ChangeFileType()
        {
            //This is used to quickly display the listview
            ListViewItem item;                //The ListViewItem added into the listview component.
            FileHead head;                    //The fileheads stored in USB disk.
            int i = 0;
            string[] lvi=new string[4];       //Store each one's name,type,size and modified time 
            // Clear also removes the columns, so the four headers are added again before the
            // items.
            fop.LISTVIEW1.Clear();
            fop.LISTVIEW1.View = View.Details;
            fop.LISTVIEW1.Columns.AddRange(new ColumnHeader[] {
                fop.LVNAME,fop.LVTYPE,fop.LVSIZE,fop.LVMODIFIED });  
            //Display files in every fileheads
            for (i = 0; i < fop.HEADER.Count; i++)
            {
                    //Change items detail..
                    head = (FileHead)fop.HEADER[i];
                    // Folders and disks are always listed whatever the type filter. Other entries
                    // are listed only when the filter is "*.*" or matches their type exactly.
                    // SelectedItem must not be null here.
                    if (fop.COMBOBOX2.SelectedItem.ToString().Equals("*.*") ||
                        head.TYPE.Equals("FOLDER") ||
                        head.TYPE.EndsWith("Disk")||
                        head.TYPE.Equals(fop.COMBOBOX2.SelectedItem.ToString()))
                    {
                        lvi[0] = head.NAME;
                        lvi[1] = head.TYPE;
                        lvi[2] = head.SIZE;
                        lvi[3] = head.TIME;
                        // Image index 0 is used for folders, 2 for disks and 1 for all other
                        // files.
                        if (head.TYPE.EndsWith("FOLDER"))
                            item = new ListViewItem(lvi, 0);
                        else if (head.TYPE.EndsWith("Disk"))
                            item = new ListViewItem(lvi, 2);
                        else
                            item = new ListViewItem(lvi, 1);

                        fop.LISTVIEW1.Items.Add(item);
                    }              
            }
        }

        /// <summary>
        /// Change the fileheads sorted type.
        /// </summary>
        public void ChangeSortType()
        {
            int i=0;
            FileHead head;
            ArrayList folders = new ArrayList();   //store folders
            ArrayList files = new ArrayList();   //store files.
            switch (fop.COMBOBOX3.SelectedIndex)  //refreshs fih based on the index...
            {
                case 0: fop.HEADER.Sort(new TimeCompare());
                    break;
                case 1: fop.HEADER.Sort(new NameCompare());
                    break;
                case 2: fop.HEADER.Sort(new TypeCompare());
                    break;
                case 3: fop.HEADER.Sort(new SizeCompare());
                    break;
                // Any other index, including -1 when nothing is selected, falls back to sorting by
                // name.
                default: fop.HEADER.Sort(new NameCompare());
                    break;
            }
            //Put folders before files.
            for (i = 0; i < fop.HEADER.Count; i++)    
            {
                head = (FileHead)fop.HEADER[i];
                if (head.TYPE.Equals("FOLDER"))
                {
                    folders.Add(head);
                }
                else 
                {
                    files.Add(head);
                }
            }
            // Rebuilds the list with folders first. Both groups keep the order from the sort
            // above; for example, sorted [a.txt, Docs(FOLDER), c.txt] becomes [Docs, a.txt,
            // c.txt].
            fop.HEADER.Clear();
            for (i = 0; i < folders.Count; i++) fop.HEADER.Add(folders[i]);
            for (i = 0; i < files.Count; i++) fop.HEADER.Add(files[i]);
            // The reversal comes after folders are grouped first, so with the second order folders
            // end up last and each group is reversed. For example, [F1, F2, a, b] becomes [b, a,
            // F2, F1].
            if (fop.COMBOBOX5.SelectedIndex == 1)
            {
                fop.HEADER.Reverse();
            }
            ChangeFileType();
        }
      
        /// <summary>
        /// Change the fileheads sorted order.
        /// </summary>
        public void ChangeSortOrder()
        {
            // Reverses only when the chosen order differs from the last one applied, so picking
            // the same order twice leaves the list unchanged. orderindex starts at 0 (the first
            // order).
            if (fop.COMBOBOX5.SelectedIndex != orderindex)
            {
                fop.HEADER.Reverse();
                //filetype
                ChangeFileType();
                orderindex = fop.COMBOBOX5.SelectedIndex;
            }
        }


        /// <summary>
        /// When path changed, re-get the filehead and display all the file heads..
        /// </summary>
        public void GetFileHeads()
        {
            fop.HEADER.Clear();
            // HEADER is replaced by the list returned for the current path, and it is then
            // re-sorted and redisplayed.
            fop.HEADER = fop.DTF.GetFileHeads(fop.ADDRESS.GetPath());
            ChangeSortType();
            fop.SPACE.Text = "Free Space: " + fop.DTF.FREESPACE.ToString() + " MB";
            fop.TEXTBOX2.Text = fop.ADDRESS.GetPath();
        }

        

        /// <summary>
        /// Execute this command.
        /// </summary>
        public void Execute()
        {
            // Holds the device command mutex only while the subclass command runs. The listing,
            // free space and path are re-read after the mutex is released.
            fop.DTF.CMDMUTEX.WaitOne();
            Execute(fop.DTF.HANDLE);
            fop.DTF.CMDMUTEX.ReleaseMutex();
            GetFileHeads();
        }

        /// <summary>
        /// This method is an abstract method to be implemented by children class
        /// to implement the execute method.
        /// </summary>
        /// <param name="handle">USB handle to execute.</param>
        protected abstract void Execute(Int32 handle);

        /// <summary>
        /// According to the type of file, return its the index of this type in comboboxs.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public int GetSelectType(string type)
        {
            for (int i = 0; i < fop.COMBOBOX2.Items.Count; i++)
            {
                if (fop.COMBOBOX2.Items[i].ToString().Equals(type))
                {
                    return i;
                }
            }
            // A type not found in the filter list maps to index 0, the same as the first entry.
            return 0;
        }

        /// <summary>
        /// Free the resources.
        /// </summary>
        public abstract void Dispose();
    }
        
}
