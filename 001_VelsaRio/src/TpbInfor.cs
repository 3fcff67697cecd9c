/*
 * Holds a set of test settings (title, file name, end condition, result and save flags, start and
 * stop messages, and a raw byte block) that subclasses extend with their own panel and format
 * handling. Read and Write move these settings through a stream in one fixed field order, so the
 * two methods must change together. The constructor and UpdateChange copy the current values into
 * private i-prefixed snapshot fields. CheckChange compares the live values with that snapshot, and
 * Clone copies another instance's settings in.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace VelsaRio
{
    public abstract class TpbInfor
    {
        /// <summary>
        /// Write sets this to the stream position just past the last byte it wrote. Read does not
        /// set it.
        /// </summary>
        protected long paraStart;
        protected long paraLength;
        protected int mode = 0;
        protected string title = "";
        protected string startmsg = "";
        protected string stopmsg = "";
        protected string description = "";
        protected string filename = "";
        protected int endtype = 0;
        protected int endvalue = 1;
        protected bool marginresult = true;
        protected bool markerresult = true;
        protected bool measureresult = true;
        protected bool savetrace = true;
        protected bool savescreen = true;
        /// <summary>
        /// Defaults to two zero bytes, so a fresh instance writes a four-byte length of 2 followed
        /// by those two bytes.
        /// </summary>
        protected byte[] data = new byte[2];

        protected bool meascontain = false;

        /// <summary>
        /// The private i-prefixed fields hold the baseline that CheckChange compares against. Only
        /// the constructor and UpdateChange assign them.
        /// </summary>
        private string ititle = "";
        private string istartmsg = "";
        private string istopmsg = "";
        private string idescription = "";
        private string ifilename = "";
        private int iendtype = 0;
        private int iendvalue = 1;
        private bool imarginresult = true;
        private bool imarkerresult = true;
        private bool imeasureresult = true;
        private bool isavetrace = true;
        private bool isavescreen = true;
        private byte[] idata = null;

        /// <summary>
        /// Subclasses supply these four members.
        /// </summary>
        public abstract LimitsPanel CreateParaPanel();
        public abstract void Store(UserControl ucl);
        public abstract void Update(UserControl ucl);
        public abstract bool CheckFormat(byte[] buffer);

        /// <summary>
        /// Field initializers run before this body, so the snapshot records the declared defaults.
        /// Values a subclass constructor sets afterwards differ from the snapshot until
        /// UpdateChange is called.
        /// </summary>
        public TpbInfor()
        {
            ititle = title;
            istartmsg = startmsg;
            istopmsg = stopmsg;
            idescription = description;
            ifilename = filename;
            iendtype = endtype;
            iendvalue = endvalue;
            imarginresult = marginresult;
            imarkerresult = markerresult;
            imeasureresult = measureresult;
            isavetrace = savetrace;
            isavescreen = savescreen;
            idata = (byte[])data.Clone();
        }

        /// <summary>
        /// Reads fields in the same order Write emits them. Each string is a flag byte; when the
        /// flag is above zero it is followed by a 2-byte length (BitConverter byte order) and that
        /// many UTF-16 bytes. A flag of 0 leaves the field's current value untouched rather than
        /// clearing it.
        /// </summary>
        public virtual void Read(Stream sm)
        {
            if (sm == null)
                return;

            int len = 0, temp = 0;
            byte[] buffer;
            byte[] lenbuffer = new byte[4];

            // ReadByte returns -1 at end of stream, which fails the > 0 test, so a truncated
            // stream skips the string instead of reading a length.
            len = sm.ReadByte();
            if (len > 0)
            {
                sm.Read(lenbuffer, 0, 2);
                len = BitConverter.ToInt16(lenbuffer, 0);
                // Throws before allocating, so a corrupt negative length, or one longer than the
                // rest of a seekable stream, cannot size the buffer.
                CheckLength(sm, len);
                buffer = new byte[len];
                sm.Read(buffer, 0, len);
                title = Encoding.Unicode.GetString(buffer);
            }
            len = sm.ReadByte();
            if (len > 0)
            {
                sm.Read(lenbuffer, 0, 2);
                len = BitConverter.ToInt16(lenbuffer, 0);
                CheckLength(sm, len);
                buffer = new byte[len];
                sm.Read(buffer, 0, len);
                filename = Encoding.Unicode.GetString(buffer);
            }

            // The end type takes a single byte, so values above 255 do not survive a Write/Read
            // round trip.
            endtype = sm.ReadByte();
            sm.Read(lenbuffer, 0, 4);
            endvalue = BitConverter.ToInt32(lenbuffer, 0);

            len = sm.ReadByte();
            if (len > 0)
            {
                sm.Read(lenbuffer, 0, 2);
                len = BitConverter.ToInt16(lenbuffer, 0);
                CheckLength(sm, len);
                buffer = new byte[len];
                sm.Read(buffer, 0, len);
                description = Encoding.Unicode.GetString(buffer);
            }

            // Any nonzero byte counts as true. At end of stream ReadByte gives -1, so the flag
            // becomes false.
            marginresult = sm.ReadByte() > 0;
            markerresult = sm.ReadByte() > 0;
            measureresult = sm.ReadByte() > 0;
            savetrace = sm.ReadByte() > 0;
            savescreen = sm.ReadByte() > 0;

            len = sm.ReadByte();
            if (len > 0)
            {
                sm.Read(lenbuffer, 0, 2);
                len = BitConverter.ToInt16(lenbuffer, 0);
                CheckLength(sm, len);
                buffer = new byte[len];
                sm.Read(buffer, 0, len);
                startmsg = Encoding.Unicode.GetString(buffer);
            }
            len = sm.ReadByte();
            if (len > 0)
            {
                sm.Read(lenbuffer, 0, 2);
                len = BitConverter.ToInt16(lenbuffer, 0);
                CheckLength(sm, len);
                buffer = new byte[len];
                sm.Read(buffer, 0, len);
                stopmsg = Encoding.Unicode.GetString(buffer);
            }

            // Unlike the strings, the data block has no presence flag and always carries a 4-byte
            // length. A stored length of 0 gives an empty array.
            sm.Read(lenbuffer, 0, 4);
            temp = BitConverter.ToInt32(lenbuffer, 0);
            CheckLength(sm, temp);
            data = new byte[temp];
            sm.Read(data, 0, temp);
        }

        /// <summary>
        /// Only the negative check applies to streams that cannot seek, because their remaining
        /// length is unknown. Example: at position 90 of a 100-byte stream, a length of 11 throws
        /// and a length of 10 passes.
        /// </summary>
        private static void CheckLength(Stream sm, int len)
        {
            if (len < 0 || (sm.CanSeek && len > sm.Length - sm.Position))
                throw new InvalidDataException();
        }

        /// <summary>
        /// An empty string writes only the 0x00 flag byte. A non-empty one writes 0x01, a 2-byte
        /// byte count, then UTF-16 bytes. For example, the title "AB" writes 01, 04 00 and four
        /// bytes. The write order must match Read exactly.
        /// </summary>
        public virtual void Write(Stream sm)
        {
            if (sm == null)
                return;

            sm.WriteByte((byte)(title != "" ? 0x01 : 0x00));
            byte[] buffer;
            if (title != "")
            {
                buffer = Encoding.Unicode.GetBytes(title);
                sm.Write(BitConverter.GetBytes((short)buffer.Length), 0, 2);
                sm.Write(buffer, 0, buffer.Length);
            }
            sm.WriteByte((byte)(filename != "" ? 0x01 : 0x00));
            if (filename != "")
            {
                buffer = Encoding.Unicode.GetBytes(filename);
                sm.Write(BitConverter.GetBytes((short)buffer.Length), 0, 2);
                sm.Write(buffer, 0, buffer.Length);
            }

            // Cast to byte, so only the low 8 bits of the end type are stored.
            sm.WriteByte((byte)endtype);
            sm.Write(BitConverter.GetBytes(endvalue), 0, 4);

            sm.WriteByte((byte)(description != "" ? 0x01 : 0x00));
            if (description != "")
            {
                buffer = Encoding.Unicode.GetBytes(description);
                sm.Write(BitConverter.GetBytes((short)buffer.Length), 0, 2);
                sm.Write(buffer, 0, buffer.Length);
            }

            sm.WriteByte((byte)(marginresult ? 0x01 : 0x00));
            sm.WriteByte((byte)(markerresult ? 0x01 : 0x00));
            sm.WriteByte((byte)(measureresult ? 0x01 : 0x00));
            sm.WriteByte((byte)(savetrace ? 0x01 : 0x00));
            sm.WriteByte((byte)(savescreen ? 0x01 : 0x00));

            sm.WriteByte((byte)(startmsg != "" ? 0x01 : 0x00));
            if (startmsg != "")
            {
                buffer = Encoding.Unicode.GetBytes(startmsg);
                sm.Write(BitConverter.GetBytes((short)buffer.Length), 0, 2);
                sm.Write(buffer, 0, buffer.Length);
            }
            sm.WriteByte((byte)(stopmsg != "" ? 0x01 : 0x00));
            if (stopmsg != "")
            {
                buffer = Encoding.Unicode.GetBytes(stopmsg);
                sm.Write(BitConverter.GetBytes((short)buffer.Length), 0, 2);
                sm.Write(buffer, 0, buffer.Length);
            }

            // Data has no null check here, so Data must not be set to null before writing.
            sm.Write(BitConverter.GetBytes(data.Length), 0, 4);
            sm.Write(data, 0, data.Length);

            paraStart = sm.Position;
        }

        /// <summary>
        /// Returns true when every field still equals the snapshot and false at the first
        /// difference. It compares data byte by byte after the lengths match. Mode, the contains
        /// flag and the stream positions are not compared.
        /// </summary>
        public virtual bool CheckChange()
        {
            if (!title.Equals(ititle))
                return false;
            if (!stopmsg.Equals(istopmsg))
                return false;
            if (!startmsg.Equals(istartmsg))
                return false;
            if (!description.Equals(idescription))
                return false;
            if (!filename.Equals(ifilename))
                return false;
            if (!(endtype == iendtype))
                return false;
            if (!(endvalue == iendvalue))
                return false;
            if (!(marginresult == imarginresult))
                return false;
            if (!(markerresult == imarkerresult))
                return false;
            if (!(measureresult == imeasureresult))
                return false;
            if (!(savetrace == isavetrace))
                return false;
            if (!(savescreen == isavescreen))
                return false;
            // The length check comes first, so the loop below never indexes past the end of the
            // snapshot array.
            if (!(data.Length == idata.Length))
                return false;

            int len = data.Length;
            for (int i = 0; i < len; i++)
            {
                if (!(data[i] == idata[i]))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Call this after the settings are saved or loaded so that CheckChange again reports no
        /// difference. Data is copied, so later edits to the live array do not alter the baseline.
        /// </summary>
        public virtual void UpdateChange()
        {
            ititle = title;
            istartmsg = startmsg;
            istopmsg = stopmsg;
            idescription = description;
            ifilename = filename;
            iendtype = endtype;
            iendvalue = endvalue;
            imarginresult = marginresult;
            imarkerresult = markerresult;
            imeasureresult = measureresult;
            isavetrace = savetrace;
            isavescreen = savescreen;
            idata = (byte[])data.Clone();
        }

        /// <summary>
        /// Copies settings from ti but leaves this instance's snapshot, mode and contains flag
        /// alone. Afterwards CheckChange reflects the difference from this instance's own baseline.
        /// The data array is copied, not shared.
        /// </summary>
        public virtual void Clone(TpbInfor ti)
        {
            title = ti.title;
            startmsg = ti.startmsg;
            stopmsg = ti.stopmsg;
            description = ti.description;
            filename = ti.filename;
            endtype = ti.endtype;
            endvalue = ti.endvalue;
            marginresult = ti.marginresult;
            markerresult = ti.markerresult;
            measureresult = ti.measureresult;
            savetrace = ti.savetrace;
            savescreen = ti.savescreen;
            data = (byte[])ti.data.Clone();
        }

        /// <summary>
        /// Scales d by the unit code: 0 multiplies by 1e9, 1 by 1e6 and 2 by 1e3, and any other
        /// code leaves it unchanged. For example, 2.4 with unit 0 gives 2.4e9.
        /// </summary>
        public double GetFreqValue(double d, int unit)
        {
            double dunit = 1;
            if (unit == 0)
                dunit = 1e9;
            else if (unit == 1)
                dunit = 1e6;
            else if (unit == 2)
                dunit = 1e3;
            d *= dunit;

            return d;
        }

        public int Mode
        {
            get { return mode; }
        }

        public string Title
        {
            get { return title; }
            set
            {
                title = value;
            }
        }

        public string StartMsg
        {
            get { return startmsg; }
            set { startmsg = value; }
        }

        public string StopMsg
        {
            get { return stopmsg; }
            set { stopmsg = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public string FileName
        {
            get { return filename; }
            set { filename = value; }
        }

        public int EndType
        {
            get { return endtype; }
            set { endtype = value; }
        }

        public int EndValue
        {
            get { return endvalue; }
            set { endvalue = value; }
        }

        public bool MarginResult
        {
            get { return marginresult; }
            set { marginresult = value; }
        }

        public bool MarkerResult
        {
            get { return markerresult; }
            set { markerresult = value; }
        }

        public bool MeasureResult
        {
            get { return measureresult; }
            set { measureresult = value; }
        }

        public bool SaveTrace
        {
            get { return savetrace; }
            set { savetrace = value; }
        }

        public bool SaveScreen
        {
            get { return savescreen; }
            set { savescreen = value; }
        }

        /// <summary>
        /// Returns the live array, so a caller that changes its bytes changes what Write emits and
        /// what CheckChange compares.
        /// </summary>
        public byte[] Data
        {
            get { return data; }
            set { data = value; }
        }

        public bool ContainMeas
        {
            get { return meascontain; }
        }
    }
}
