/*
 * Converts between byte arrays and int, short, double, bool and char values, using 4 bytes per
 * int, 8 per double, 2 per char or short and 1 per bool. The orden argument picks the byte order.
 * On a little-endian host, asking for Big sends the bytes through a reversed copy. On a big-endian
 * host, every orden-taking method reverses the bytes whichever order is asked. Overloads without
 * an orden use Little, and the array forms loop the single-value methods over consecutive offsets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace lanlemex
{
    public static class BitWorker
    {             
        /// <summary>
        /// Reads two bytes at offset i in host order and widens the signed short to int, so bytes
        /// FF FF on a little-endian host give -1, not 65535.
        /// </summary>
        public static int ToInt16(byte[]h,int i)
        {
            int r = BitConverter.ToInt16(h,i);
            return r;
        } 

        public static int ToInt32(byte[]h,int i, orden j)
        {
            int r;
            // On a little-endian host, Big reverses the four bytes; on a big-endian host they are
            // reversed for either order. Example: bytes 00 00 00 01 read as Big on a little-endian
            // host become 01 00 00 00 and yield 1.
            if (BitConverter.IsLittleEndian && j == orden.Big || BitConverter.IsLittleEndian == false)
            {
                byte[] H = new byte[4];
                Array.Copy(h, i, H, 0, 4);
                Array.Reverse(H);
                r = BitConverter.ToInt32(H, 0);
            }
            else            
                r = BitConverter.ToInt32(h, i);

            return r;
        }

        /// <summary>
        /// Splits the whole array into consecutive 4-byte ints in the given order, so 8 bytes give
        /// two values.
        /// </summary>
        public static int[] ToInt32(byte[]h, orden i)
        {
            // Any exception, such as a null array or a length that is not a multiple of 4, returns
            // an empty array rather than a partial one: 6 bytes read the first int, then fail at
            // offset 4 and give no values.
            try
            {
                //tamanho individual de cada elemento que eu queira prear
                List<int> r = new System.Collections.Generic.List<int>();
                if (BitConverter.IsLittleEndian && i == orden.Big || BitConverter.IsLittleEndian==false)
                {
                    int x = 0;
                    
                    byte[] H = new byte[4];
                    Array.Copy(h, x, H, 0, 4);
                    Array.Reverse(H);
                    
                    while (x < h.Length)
                    {
                        r.Add(BitWorker.ToInt32(h, x, orden.Big));
                        x += 4;
                    }

                    return r.ToArray();
                }
                else
                {
                    int x = 0;
                    while (x < h.Length)
                    {
                        r.Add(BitWorker.ToInt32(h, x, orden.Little));
                        x += 4;
                    }
                    return r.ToArray();
                }
                
            }
            catch
            {
                return new int[] { };
            }
        }

        /// <summary>
        /// Each byte becomes one bool, true when nonzero, so the result has the same length as the
        /// input.
        /// </summary>
        public static bool[] ToBoolean(byte[]h,orden i)
        {
            System.Collections.Generic.List<bool> r = new System.Collections.Generic.List<bool>();
            for (int j = 0; j < h.Length; j++)
            {
                r.Add(BitConverter.ToBoolean(h, j));
            }
            return r.ToArray();
        }

        /// <summary>
        /// Each char becomes its two UTF-16 bytes in host order, so a string of n chars gives 2n
        /// bytes; ToString reverses this on the same host.
        /// </summary>
        public static byte[] GetBytes(string h)
        { 
            System.Collections.Generic.List<byte> r = new System.Collections.Generic.List<byte>();
            foreach(char g in h)
                r.AddRange(BitConverter.GetBytes(g));

            return r.ToArray();
        }  

        /// <summary>
        /// Reads two bytes per char from offset 0; an odd length makes the last read run past the
        /// end and throw.
        /// </summary>
        public static string ToString(byte[]h)
        {
            string r = "";
            for (int i = 0; i < h.Length; i += 2)
                r += BitConverter.ToChar(h, i).ToString();
            return r;
        }

        /// <summary>
        /// Reads chars from offset i up to but not including offset j, two bytes each; i=0 and j=4
        /// give two chars, and an odd j-i makes the final read use byte j.
        /// </summary>
        public static string ToString(this byte[]h,int i, int j)
        {
            string r = "";
            for (int l=i;l<j ;l+=2)            
                r += BitConverter.ToChar(h,l).ToString();

            return r;
        }

        public static byte[] GetBytes(bool[] h)
        {
            System.Collections.Generic.List<byte> r = new System.Collections.Generic.List<byte>();
            foreach (bool g in h)
                r.AddRange(BitConverter.GetBytes(g));

            return r.ToArray();
        }

        /// <summary>
        /// Concatenates four bytes per int in the requested order, so n ints yield 4n bytes.
        /// </summary>
        public static byte[] GetBytes(int[] h, orden i)
        {
            System.Collections.Generic.List<byte> r = new System.Collections.Generic.List<byte>();
            foreach (int g in h)
                r.AddRange(GetByte(g, i)); 
            return r.ToArray();

        }


        public static byte[] GetBytes(int[] h)
        {             
            orden i = orden.Little;
            System.Collections.Generic.List<byte> r = new System.Collections.Generic.List<byte>();
            foreach (int g in h)
                r.AddRange(GetByte(g, i));
            return r.ToArray();

        }

        public static byte[] GetBytes(double[] h, orden i)
        {
            System.Collections.Generic.List<byte> r = new System.Collections.Generic.List<byte>();
            foreach (double g in h)
                r.AddRange(DoubletoByte(g,i));

            return r.ToArray();
        }

        public static byte[] GetBytes(double h, orden i)
        { 
            return DoubletoByte(h, i);
        }
        public static byte[] GetBytes(double h)
        {
            orden i = orden.Little;
            return DoubletoByte(h, i);
        }

        public static byte[] GetBytes(int h, orden i)
        {
        
            byte[] k = BitConverter.GetBytes(h);
            if (BitConverter.IsLittleEndian && i == orden.Big || BitConverter.IsLittleEndian == false)
            {
                byte[] H = new byte[4];
                Array.Copy(k, 0, H, 0, 4);
                Array.Reverse(H);
                return H;
            }
            else
            {
                return k;
            }

        }

        /// <summary>
        /// Fixes the order to Little, so on a little-endian host BitConverter's bytes are returned
        /// as they are and 1 gives 01 00 00 00.
        /// </summary>
        public static byte[] GetBytes(int h)
        {
            orden i = orden.Little;
            byte[] k = BitConverter.GetBytes(h);
             
            if (BitConverter.IsLittleEndian && i == orden.Big || BitConverter.IsLittleEndian==false)
            {
                byte[] H = new byte[4];
                Array.Copy(k, 0, H, 0, 4);
                Array.Reverse(H);
                return H;
            }
            else
            {
                return k;
            }          
        }

        /// <summary>
        /// The single-int encoder that the array overloads call for each element; on a
        /// little-endian host Big turns 1 into 00 00 00 01.
        /// </summary>
        public static byte[] GetByte(int h, orden i)
        {            
            byte[] k = BitConverter.GetBytes(h);
            if (BitConverter.IsLittleEndian && i == orden.Big || BitConverter.IsLittleEndian == false)
            {
                byte[] H = new byte[4];
                Array.Copy(k, 0, H, 0, 4);
                Array.Reverse(H);
                return H;
            }
            else
            {
                return k;
            }

        }
        /// <summary>
        /// Two-byte counterpart of GetByte, reversing the short's bytes under the same rule.
        /// </summary>
        public static byte[] Int16toByte(Int16 h, orden i)
        {
            byte[] k = BitConverter.GetBytes(h);
            if (BitConverter.IsLittleEndian && i == orden.Big || BitConverter.IsLittleEndian == false)
            {
                byte[] H = new byte[2];
                Array.Copy(k, 0, H, 0, 2);
                Array.Reverse(H);
                return H;
            }

            return k;
        }

        /// <summary>
        /// Reads eight bytes at offset i, reversing them under the same rule as the int readers;
        /// throws if fewer than eight remain.
        /// </summary>
        public static double ToDouble(byte[] h, int i, orden j)
        {

            double r;
            if (BitConverter.IsLittleEndian && j == orden.Big || BitConverter.IsLittleEndian == false)
            {
                byte[] H = new byte[8];
                Array.Copy(h, i, H, 0, 8);
                Array.Reverse(H);
                r = BitConverter.ToDouble(H, 0);
            }
            else
                r = BitConverter.ToDouble(h, i);

            return r;
        }



        public static double[] ToDouble(byte[] h, orden i)
        {
            System.Collections.Generic.List<double> r = new List<double>();

            // With no try block here, a length that is not a multiple of 8 throws from the last
            // read instead of returning an empty array.
            for (int j = 0; j < h.Length; j+=8 )
                r.Add(ToDouble(h, j, i));
            return r.ToArray();
        }

        // Forms Brisato's Estacion (ToBits / byte[] constructors) calls: lengths and ntconv in Little order
        public static byte[] GetByte(int h)
        {
            return GetByte(h, orden.Little);
        }

        public static int ToInt32(this byte[] h, int i)
        {
            return ToInt32(h, i, orden.Little);
        }

        public static byte[] DoubletoByte(this double h)
        {
            return DoubletoByte(h, orden.Little);
        }

        /// <summary>
        /// Encodes a double as its eight IEEE 754 bytes in the requested order.
        /// </summary>
        public static byte[] DoubletoByte(double h, orden i)
        {            
            byte[] r = BitConverter.GetBytes(h);
            if (BitConverter.IsLittleEndian && i == orden.Big || BitConverter.IsLittleEndian == false)
            {
                byte[] H = new byte[8];
                Array.Copy(r, 0, H, 0, 8);
                Array.Reverse(H);
                return H;
            }
            return r;
        }

      
    }    
}
