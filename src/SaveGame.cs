/*
 * Persists the game's high scores, two record-holder names, two unlock values, nine trophy values
 * and a volume setting in the user's domain-scoped isolated storage, each in a file of its own.
 * Every value lives in a public field, and each field has a Save method that writes it to its file
 * and a Load method that reads the file back into that same field. Callers therefore assign a
 * field before calling its Save, and call the matching Load before reading the field. Integers are
 * stored as the four bytes from BitConverter and names as length-prefixed strings from
 * BinaryWriter. A Load that finds no file, or an empty one, leaves the field as it was, which on a
 * new instance is the field's initializer.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;

namespace Presssure
{
    /// <summary>
    /// Holds the persisted values and the file names as public fields, so callers read and write
    /// them directly around the Save and Load calls. No method validates a value, so any int or
    /// string given to a field is stored and read back unchanged.
    /// </summary>
    public class SaveGame
    {
        /// <summary>
        /// Writes highScore to SAVEFILENAME as four bytes. CreateFile gives a new file, so whatever
        /// was stored before is replaced and not appended to.
        /// </summary>
        public void Save()
        {
            // The store is disposed when Save returns, as the one in Load is.
            using IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain();

            using (IsolatedStorageFileStream stream = store.CreateFile(SAVEFILENAME))
            {
                if (stream != null)
                {
                    // BitConverter uses the running machine's byte order, and Load decodes with
                    // the same class. For example, 250 is written as FA 00 00 00 on a
                    // little-endian machine and read back as 250.
                    byte[] data = BitConverter.GetBytes(highScore);
                    stream.Write(data, 0, data.Length);
                }
            }
        }

        /// <summary>
        /// Starts at 5 until VolumeLoad finds a stored value, and is written out by VolumeSave.
        /// </summary>
        public int Volume = 5;



        /// <summary>
        /// Reads the high score into highScore. If SAVEFILENAME does not exist, highScore keeps its
        /// current value, which is 100 on a new instance.
        /// </summary>
        public void Load()
        {
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain())
            {
                if (store.FileExists(SAVEFILENAME))
                {
                    using (IsolatedStorageFileStream stream = store.OpenFile(SAVEFILENAME, FileMode.Open))
                    {
                        if (stream != null)
                        {
                            // The buffer is four bytes, the width Save writes, and a new array
                            // starts zero-filled.
                            byte[] data = new byte[4];
                            // A file shorter than four bytes fills only the start of the buffer,
                            // and the rest stays zero. For example, a file holding only the byte
                            // 07 gives 7 on a little-endian machine.
                            int length = stream.Read(data, 0, 4);
                            // A count of zero means the file was empty. highScore then keeps its
                            // value instead of being set to 0.
                            if (length > 0)
                            {
                                highScore = BitConverter.ToInt32(data, 0);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The three scores start at 100 and are replaced only by a successful Load, NormalLoad or
        /// HardLoad.
        /// </summary>
        public int highScore = 100;
        public int NormalhighScore = 100;
        public int HardhighScore = 100;
        /// <summary>
        /// The hard-mode record-holder name. HCNameSave writes it and HCNameLoad replaces it, and
        /// its default ends in a space that is saved along with it.
        /// </summary>
        public string HCHighName = "FLUMP "; 

        /// <summary>
        /// The record-holder name that NameSave writes and NameLoad replaces.
        /// </summary>
        public string HighName = "FLUMP";
        /// <summary>
        /// Each file name here is looked up in the same store by its Save and Load pair. If a name
        /// is changed, files saved under the old name are no longer found, and the field keeps its
        /// default.
        /// </summary>
        public string VOLUMEFILENAME = "Pressure.Volume2";
        public string SAVEFILENAME = "Pressure.Score";
        public string NAMEFILENAME = "Pressure.Name";
        public string HCSAVEFILENAME = "HCPressure.Score";
        public string HCNAMEFILENAME = "HCPressure.Name";
        public string NORMALSAVEFILENAME = "NormalPressure.Score";
        public string UNLOCKNORMAL = "UNLOCKNORMAL2.Save";
        public string UNLOCKHARD = "HardUnlock2.Save";
        public string TROPHY6FILENAME = "Trophy6.Save";
        public string TROPHY7FILENAME = "Trophy7.Save";
        public string TROPHY8FILENAME = "Trophy8.Save";
        public string TROPHY9FILENAME = "Trophy9.Save";
        public string TROPHY10FILENAME = "Trophy10.Save";
        public string TROPHY11FILENAME = "Trophy11.Save";
        public string TROPHY12FILENAME = "Trophy12.Save";
        public string TROPHY13FILENAME = "Trophy13.Save";
        public string TROPHY14FILENAME = "Trophy14.Save";
        /// <summary>
        /// Removes any existing NAMEFILENAME and then writes HighName into a new file. The first
        /// store handle is disposed at the end of its block, before the second one is obtained.
        /// </summary>
        public void NameSave()
        {
           
            // This block only checks for the file and deletes it. Writing happens in the separate
            // block that follows.
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain())
            {

                if (store.FileExists(NAMEFILENAME))
                {
                    store.DeleteFile(NAMEFILENAME);
                }
               
            }
            {
                using IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain();

                // FileMode.Create opens a new, empty file in the store for the name to be written
                // into.
                using (FileStream file = store.OpenFile(NAMEFILENAME, FileMode.Create))
                {

                    // Write prefixes the string with its length, so NameLoad must read it back with
                    // ReadString.
                    BinaryWriter w = new BinaryWriter(file);
                    // If HighName is null, this Write throws ArgumentNullException and the new
                    // file stays empty. NameLoad then hits end of stream and leaves its name
                    // unchanged.
                    w.Write(HighName);
                    // Close flushes the writer's bytes to the file. The enclosing using then
                    // disposes the stream, which is already closed.
                    w.Close();


                }
            }


        }
        /// <summary>
        /// Reads the saved name back into HighName. If NAMEFILENAME is missing, HighName keeps its
        /// current value, "FLUMP" on a new instance.
        /// </summary>
        public void NameLoad()
        {
            using IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain();


            if (store.FileExists(NAMEFILENAME))
            {

                // The stream is opened without a using block. Close on the reader releases it,
                // also after a failed read.
                IsolatedStorageFileStream stream = new IsolatedStorageFileStream(NAMEFILENAME, FileMode.Open, store);

                BinaryReader r = new BinaryReader(stream);
                // A file that is empty or cut short makes ReadString throw EndOfStreamException,
                // and HighName then keeps its old value.
                try
                {
                    // ReadString first reads the length prefix and then that many bytes as UTF-8.
                    // For example, "FLUMP" is read from the prefix 5 followed by five bytes.
                    HighName = r.ReadString();
                }
                catch (EndOfStreamException)
                {
                }
                r.Close();
            }
        }
        /// <summary>
        /// Writes NormalhighScore to NORMALSAVEFILENAME in the same four-byte form Save uses for
        /// highScore, replacing the earlier file.
        /// </summary>
        public void NormalSave()
        {
            using IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain();

            using (IsolatedStorageFileStream stream = store.CreateFile(NORMALSAVEFILENAME))
            {
                if (stream != null)
                {
                    byte[] data = BitConverter.GetBytes(NormalhighScore);
                    stream.Write(data, 0, data.Length);
                }
            }
        }



        /// <summary>
        /// Reads NORMALSAVEFILENAME into NormalhighScore. A missing or empty file leaves the score
        /// as it was, 100 on a new instance.
        /// </summary>
        public void NormalLoad()
        {
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain())
            {
                if (store.FileExists(NORMALSAVEFILENAME))
                {
                    using (IsolatedStorageFileStream stream = store.OpenFile(NORMALSAVEFILENAME, FileMode.Open))
                    {
                        if (stream != null)
                        {
                            byte[] data = new byte[4];
                            // As in Load, a short file fills only the first bytes of the zeroed
                            // buffer.
                            int length = stream.Read(data, 0, 4);
                            if (length > 0)
                            {
                                NormalhighScore = BitConverter.ToInt32(data, 0);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes HardhighScore to HCSAVEFILENAME as four bytes. The hard score shares no file with
        /// the normal or the plain high score.
        /// </summary>
        public void HardSave()
        {
            using IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain();

            using (IsolatedStorageFileStream stream = store.CreateFile(HCSAVEFILENAME))
            {
                if (stream != null)
                {
                    byte[] data = BitConverter.GetBytes(HardhighScore);
                    stream.Write(data, 0, data.Length);
                }
            }
        }



        /// <summary>
        /// Reads HCSAVEFILENAME into HardhighScore, keeping the current value when the file is
        /// missing or empty.
        /// </summary>
        public void HardLoad()
        {
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain())
            {
                if (store.FileExists(HCSAVEFILENAME))
                {
                    using (IsolatedStorageFileStream stream = store.OpenFile(HCSAVEFILENAME, FileMode.Open))
                    {
                        if (stream != null)
                        {
                            byte[] data = new byte[4];
                            // Reads at most four bytes, so any extra bytes after the first four
                            // are ignored.
                            int length = stream.Read(data, 0, 4);
                            if (length > 0)
                            {
                                HardhighScore = BitConverter.ToInt32(data, 0);
                            }
                        }
                    }
                }
            }
        }
        public void HCNameSave()
        {
          
            
            // This follows the same delete-then-create order as NameSave, but for the hard-mode
            // record-holder name.
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain())
            {
                if (store.FileExists(HCNAMEFILENAME))
                {
                    store.DeleteFile(HCNAMEFILENAME);
                }

            }
            {
                using IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain();

                // FileMode.Create opens a new, empty file, which receives only the string below.
                using (FileStream file = store.OpenFile(HCNAMEFILENAME, FileMode.Create))
                {

                    // The length-prefixed string written here is read back by HCNameLoad using
                    // ReadString.
                    BinaryWriter w = new BinaryWriter(file);
                    // With the default "FLUMP ", this writes a length prefix of 6 followed by six
                    // bytes, including the trailing space.
                    w.Write(HCHighName);
                    w.Close();


                }
            }


        }
        /// <summary>
        /// Reads HCNAMEFILENAME into HCHighName. A missing file or one cut short leaves the current
        /// name, "FLUMP " on a new instance.
        /// </summary>
        public void HCNameLoad()
        {
            using IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain();


            if (store.FileExists(HCNAMEFILENAME))
            {

                // As in NameLoad, the reader's Close releases the stream, also after a failed read.
                IsolatedStorageFileStream stream = new IsolatedStorageFileStream(HCNAMEFILENAME, FileMode.Open, store);

                BinaryReader r = new BinaryReader(stream);
                try
                {
                    // The length prefix decides how many bytes ReadString takes. A prefix longer
                    // than the rest of the file ends in the EndOfStreamException caught below.
                    HCHighName = r.ReadString();
                }
                catch (EndOfStreamException)
                {
                }
                r.Close();
            }
        }
        /// <summary>
        /// Writes the UnlockNormal value to UNLOCKNORMAL as four bytes, replacing any earlier file.
        /// </summary>
        public void UnlockNormalSave()
        {
            using IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain();

            using (IsolatedStorageFileStream stream = store.CreateFile(UNLOCKNORMAL))
            {
                if (stream != null)
                {
                    byte[] data = BitConverter.GetBytes(UnlockNormal);
                    stream.Write(data, 0, data.Length);
                }
            }
        }
        /// <summary>
        /// Holds 0 on a new instance, as an int field without an initializer does, until
        /// UnlockNormalLoad reads a stored value.
        /// </summary>
        public int UnlockNormal;



        /// <summary>
        /// Reads UNLOCKNORMAL into UnlockNormal. With no file it stays 0 on a new instance.
        /// </summary>
        public void UnlockNormalLoad()
        {
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain())
            {
                if (store.FileExists(UNLOCKNORMAL))
                {
                    using (IsolatedStorageFileStream stream = store.OpenFile(UNLOCKNORMAL, FileMode.Open))
                    {
                        if (stream != null)
                        {
                            byte[] data = new byte[4];
                            int length = stream.Read(data, 0, 4);
                            if (length > 0)
                            {
                                UnlockNormal = BitConverter.ToInt32(data, 0);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes UnlockHard to UNLOCKHARD in the same four-byte form as UnlockNormalSave.
        /// </summary>
        public void UnlockHardSave()
        {
            using IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain();

            using (IsolatedStorageFileStream stream = store.CreateFile(UNLOCKHARD))
            {
                if (stream != null)
                {
                    byte[] data = BitConverter.GetBytes(UnlockHard);
                    stream.Write(data, 0, data.Length);
                }
            }
        }
        /// <summary>
        /// Holds 0 until UnlockHardLoad finds a non-empty UNLOCKHARD file.
        /// </summary>
        public int UnlockHard;



        /// <summary>
        /// Reads UNLOCKHARD into UnlockHard and changes nothing when the file is missing or empty.
        /// </summary>
        public void UnlockHardLoad()
        {
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain())
            {
                if (store.FileExists(UNLOCKHARD))
                {
                    using (IsolatedStorageFileStream stream = store.OpenFile(UNLOCKHARD, FileMode.Open))
                    {
                        if (stream != null)
                        {
                            byte[] data = new byte[4];
                            int length = stream.Read(data, 0, 4);
                            if (length > 0)
                            {
                                UnlockHard = BitConverter.ToInt32(data, 0);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Trophies 6 to 14 each have a field, a file name and a Save and Load pair in the same
        /// pattern. This one writes Trophy6Unlocked as four bytes to TROPHY6FILENAME.
        /// </summary>
        public void Trophy6Save()
        {
            using IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain();

            using (IsolatedStorageFileStream stream = store.CreateFile(TROPHY6FILENAME))
            {
                if (stream != null)
                {
                    byte[] data = BitConverter.GetBytes(Trophy6Unlocked);
                    stream.Write(data, 0, data.Length);
                }
            }
        }
        /// <summary>
        /// Holds 0 on a new instance until Trophy6Load reads a stored value.
        /// </summary>
        public int Trophy6Unlocked;



        /// <summary>
        /// Reads TROPHY6FILENAME into Trophy6Unlocked, keeping the current value when the file is
        /// missing or empty.
        /// </summary>
        public void Trophy6Load()
        {
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain())
            {
                if (store.FileExists(TROPHY6FILENAME))
                {
                    using (IsolatedStorageFileStream stream = store.OpenFile(TROPHY6FILENAME, FileMode.Open))
                    {
                        if (stream != null)
                        {
                            byte[] data = new byte[4];
                            int length = stream.Read(data, 0, 4);
                            if (length > 0)
                            {
                                Trophy6Unlocked = BitConverter.ToInt32(data, 0);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes Trophy7Unlocked to TROPHY7FILENAME, replacing the previous four bytes.
        /// </summary>
        public void Trophy7Save()
        {
            using IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain();

            using (IsolatedStorageFileStream stream = store.CreateFile(TROPHY7FILENAME))
            {
                if (stream != null)
                {
                    byte[] data = BitConverter.GetBytes(Trophy7Unlocked);
                    stream.Write(data, 0, data.Length);
                }
            }
        }
        /// <summary>
        /// Holds 0 until Trophy7Load reads a stored value.
        /// </summary>
        public int Trophy7Unlocked;



        /// <summary>
        /// Reads TROPHY7FILENAME into Trophy7Unlocked. A missing or empty file leaves the field as
        /// it was.
        /// </summary>
        public void Trophy7Load()
        {
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain())
            {
                if (store.FileExists(TROPHY7FILENAME))
                {
                    using (IsolatedStorageFileStream stream = store.OpenFile(TROPHY7FILENAME, FileMode.Open))
                    {
                        if (stream != null)
                        {
                            byte[] data = new byte[4];
                            int length = stream.Read(data, 0, 4);
                            if (length > 0)
                            {
                                Trophy7Unlocked = BitConverter.ToInt32(data, 0);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes Trophy8Unlocked to TROPHY8FILENAME as four bytes.
        /// </summary>
        public void Trophy8Save()
        {
            using IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain();

            using (IsolatedStorageFileStream stream = store.CreateFile(TROPHY8FILENAME))
            {
                if (stream != null)
                {
                    byte[] data = BitConverter.GetBytes(Trophy8Unlocked);
                    stream.Write(data, 0, data.Length);
                }
            }
        }
        /// <summary>
        /// Holds 0 until Trophy8Load reads a stored value.
        /// </summary>
        public int Trophy8Unlocked;



        /// <summary>
        /// Reads TROPHY8FILENAME into Trophy8Unlocked, with no change when the file is missing or
        /// empty.
        /// </summary>
        public void Trophy8Load()
        {
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain())
            {
                if (store.FileExists(TROPHY8FILENAME))
                {
                    using (IsolatedStorageFileStream stream = store.OpenFile(TROPHY8FILENAME, FileMode.Open))
                    {
                        if (stream != null)
                        {
                            byte[] data = new byte[4];
                            int length = stream.Read(data, 0, 4);
                            if (length > 0)
                            {
                                Trophy8Unlocked = BitConverter.ToInt32(data, 0);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes Trophy9Unlocked to TROPHY9FILENAME as four bytes.
        /// </summary>
        public void Trophy9Save()
        {
            using IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain();

            using (IsolatedStorageFileStream stream = store.CreateFile(TROPHY9FILENAME))
            {
                if (stream != null)
                {
                    byte[] data = BitConverter.GetBytes(Trophy9Unlocked);
                    stream.Write(data, 0, data.Length);
                }
            }
        }
        /// <summary>
        /// Holds 0 until Trophy9Load reads a stored value.
        /// </summary>
        public int Trophy9Unlocked;



        /// <summary>
        /// Reads TROPHY9FILENAME into Trophy9Unlocked, with no change when the file is missing or
        /// empty.
        /// </summary>
        public void Trophy9Load()
        {
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain())
            {
                if (store.FileExists(TROPHY9FILENAME))
                {
                    using (IsolatedStorageFileStream stream = store.OpenFile(TROPHY9FILENAME, FileMode.Open))
                    {
                        if (stream != null)
                        {
                            byte[] data = new byte[4];
                            int length = stream.Read(data, 0, 4);
                            if (length > 0)
                            {
                                Trophy9Unlocked = BitConverter.ToInt32(data, 0);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes Trophy10Unlocked to TROPHY10FILENAME as four bytes.
        /// </summary>
        public void Trophy10Save()
        {
            using IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain();

            using (IsolatedStorageFileStream stream = store.CreateFile(TROPHY10FILENAME))
            {
                if (stream != null)
                {
                    byte[] data = BitConverter.GetBytes(Trophy10Unlocked);
                    stream.Write(data, 0, data.Length);
                }
            }
        }
        /// <summary>
        /// Holds 0 until Trophy10Load reads a stored value.
        /// </summary>
        public int Trophy10Unlocked;



        /// <summary>
        /// Reads TROPHY10FILENAME into Trophy10Unlocked, with no change when the file is missing or
        /// empty.
        /// </summary>
        public void Trophy10Load()
        {
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain())
            {
                if (store.FileExists(TROPHY10FILENAME))
                {
                    using (IsolatedStorageFileStream stream = store.OpenFile(TROPHY10FILENAME, FileMode.Open))
                    {
                        if (stream != null)
                        {
                            byte[] data = new byte[4];
                            int length = stream.Read(data, 0, 4);
                            if (length > 0)
                            {
                                Trophy10Unlocked = BitConverter.ToInt32(data, 0);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes Trophy11Unlocked to TROPHY11FILENAME as four bytes.
        /// </summary>
        public void Trophy11Save()
        {
            using IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain();

            using (IsolatedStorageFileStream stream = store.CreateFile(TROPHY11FILENAME))
            {
                if (stream != null)
                {
                    byte[] data = BitConverter.GetBytes(Trophy11Unlocked);
                    stream.Write(data, 0, data.Length);
                }
            }
        }
        /// <summary>
        /// Holds 0 until Trophy11Load reads a stored value.
        /// </summary>
        public int Trophy11Unlocked;



        /// <summary>
        /// Reads TROPHY11FILENAME into Trophy11Unlocked, with no change when the file is missing or
        /// empty.
        /// </summary>
        public void Trophy11Load()
        {
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain())
            {
                if (store.FileExists(TROPHY11FILENAME))
                {
                    using (IsolatedStorageFileStream stream = store.OpenFile(TROPHY11FILENAME, FileMode.Open))
                    {
                        if (stream != null)
                        {
                            byte[] data = new byte[4];
                            int length = stream.Read(data, 0, 4);
                            if (length > 0)
                            {
                                Trophy11Unlocked = BitConverter.ToInt32(data, 0);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes Trophy12Unlocked to TROPHY12FILENAME as four bytes.
        /// </summary>
        public void Trophy12Save()
        {
            using IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain();

            using (IsolatedStorageFileStream stream = store.CreateFile(TROPHY12FILENAME))
            {
                if (stream != null)
                {
                    byte[] data = BitConverter.GetBytes(Trophy12Unlocked);
                    stream.Write(data, 0, data.Length);
                }
            }
        }
        /// <summary>
        /// Holds 0 until Trophy12Load reads a stored value.
        /// </summary>
        public int Trophy12Unlocked;



        /// <summary>
        /// Reads TROPHY12FILENAME into Trophy12Unlocked, with no change when the file is missing or
        /// empty.
        /// </summary>
        public void Trophy12Load()
        {
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain())
            {
                if (store.FileExists(TROPHY12FILENAME))
                {
                    using (IsolatedStorageFileStream stream = store.OpenFile(TROPHY12FILENAME, FileMode.Open))
                    {
                        if (stream != null)
                        {
                            byte[] data = new byte[4];
                            int length = stream.Read(data, 0, 4);
                            if (length > 0)
                            {
                                Trophy12Unlocked = BitConverter.ToInt32(data, 0);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes Trophy13Unlocked to TROPHY13FILENAME as four bytes.
        /// </summary>
        public void Trophy13Save()
        {
            using IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain();

            using (IsolatedStorageFileStream stream = store.CreateFile(TROPHY13FILENAME))
            {
                if (stream != null)
                {
                    byte[] data = BitConverter.GetBytes(Trophy13Unlocked);
                    stream.Write(data, 0, data.Length);
                }
            }
        }
        /// <summary>
        /// Holds 0 until Trophy13Load reads a stored value.
        /// </summary>
        public int Trophy13Unlocked;



        /// <summary>
        /// Reads TROPHY13FILENAME into Trophy13Unlocked, with no change when the file is missing or
        /// empty.
        /// </summary>
        public void Trophy13Load()
        {
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain())
            {
                if (store.FileExists(TROPHY13FILENAME))
                {
                    using (IsolatedStorageFileStream stream = store.OpenFile(TROPHY13FILENAME, FileMode.Open))
                    {
                        if (stream != null)
                        {
                            byte[] data = new byte[4];
                            int length = stream.Read(data, 0, 4);
                            if (length > 0)
                            {
                                Trophy13Unlocked = BitConverter.ToInt32(data, 0);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes Trophy14Unlocked to TROPHY14FILENAME as four bytes, the last of the trophy files.
        /// </summary>
        public void Trophy14Save()
        {
            using IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain();

            using (IsolatedStorageFileStream stream = store.CreateFile(TROPHY14FILENAME))
            {
                if (stream != null)
                {
                    byte[] data = BitConverter.GetBytes(Trophy14Unlocked);
                    stream.Write(data, 0, data.Length);
                }
            }
        }
        /// <summary>
        /// Holds 0 until Trophy14Load reads a stored value.
        /// </summary>
        public int Trophy14Unlocked;



        /// <summary>
        /// Reads TROPHY14FILENAME into Trophy14Unlocked, with no change when the file is missing or
        /// empty.
        /// </summary>
        public void Trophy14Load()
        {
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain())
            {
                if (store.FileExists(TROPHY14FILENAME))
                {
                    using (IsolatedStorageFileStream stream = store.OpenFile(TROPHY14FILENAME, FileMode.Open))
                    {
                        if (stream != null)
                        {
                            byte[] data = new byte[4];
                            int length = stream.Read(data, 0, 4);
                            if (length > 0)
                            {
                                Trophy14Unlocked = BitConverter.ToInt32(data, 0);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes Volume to VOLUMEFILENAME as four bytes. With the default of 5, that is 05 00 00
        /// 00 on a little-endian machine.
        /// </summary>
        public void VolumeSave()
        {
            using IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain();

            using (IsolatedStorageFileStream stream = store.CreateFile(VOLUMEFILENAME))
            {
                if (stream != null)
                {
                    byte[] data = BitConverter.GetBytes(Volume);
                    stream.Write(data, 0, data.Length);
                }
            }
        
        }
        /// <summary>
        /// Reads VOLUMEFILENAME into Volume. A missing or empty file leaves it at its current
        /// value, 5 on a new instance.
        /// </summary>
        public void VolumeLoad()
        {
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain())
            {
                if (store.FileExists(VOLUMEFILENAME))
                {
                    using (IsolatedStorageFileStream stream = store.OpenFile(VOLUMEFILENAME, FileMode.Open))
                    {
                        if (stream != null)
                        {
                            byte[] data = new byte[4];
                            int length = stream.Read(data, 0, 4);
                            if (length > 0)
                            {
                                // The stored int is taken as it is. Nothing here clamps it to a
                                // range, so a saved value of, say, -3 comes back as -3.
                                Volume = BitConverter.ToInt32(data, 0);
                            }
                        }
                    }
                }
            }
        }
    }
}
