/*
 * Converts text between code pages and HTML entity form, using the Windows MLang COM component to
 * work out code pages. File bytes go through DetectInputCodepage, which pads short input to 256
 * bytes and asks MLang for the most likely source code page. Strings go through outbound
 * detection, which asks MLang which code page can carry them, optionally limited to a preferred
 * list. Each detection call creates its own CMultiLanguageClass instance and releases it in a
 * finally block, so calls share no COM state. The public methods log failures and return null or
 * an empty string instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using VALLAREX.BasisApplicationLayer.MultiLanguage;
using VALLAREX.Global.APCCommunications;
using System.Runtime.InteropServices;

namespace VALLAREX.BasisApplicationLayer
{
    public class EncodingClasse:EncodingInterface
    {
        /// <summary>
        /// Preferred code-page list handed to MLang by GetMostEfficientEncodingForStream and the
        /// *Stream* detection helpers. In the single-result detection path a null list turns off
        /// the preferred-only filter, and the result buffer is then sized from
        /// Encoding.GetEncodings().
        /// </summary>
        private int[] PreferedEncodingsForStream;
        /// <summary>
        /// Preferred code-page list handed to MLang by DetectOutgoingEncoding(string) and
        /// DetectOutgoingEncodings(string).
        /// </summary>
        private int[] PreferedEncodings;

        #region For CorrDataConneciton

        /// <summary>
        /// Reads a whole file, guesses its code page from the raw bytes and returns the text as a
        /// string with HTML entities decoded. Any failure, such as a missing file, an access error
        /// or a conversion error, is logged and yields null.
        /// </summary>
        public string TextFileReaderToUTF8(string path)
        {
            try
            {
                // FileShare.ReadWrite lets the file be read while another process has it open for
                // writing.
                using (System.IO.Stream source = System.IO.File.Open(path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                {
                    byte[] inputBytes = new byte[source.Length];

                    source.Read(inputBytes, 0, inputBytes.Length);

                    // Falls back to Encoding.Default when MLang reports nothing or detection
                    // throws, so unrecognised bytes do not stop the read.
                    System.Text.Encoding sourceEncoding = DetectInputCodepage(inputBytes);

                    // Re-encodes to UTF-8 and decodes back, so the resulting string holds in
                    // effect the characters that sourceEncoding decodes from the file.
                    byte[] outputBytes = System.Text.Encoding.Convert(sourceEncoding, System.Text.Encoding.UTF8, inputBytes);

                    char[] outputChars = new char[System.Text.Encoding.UTF8.GetCharCount(outputBytes, 0, outputBytes.Length)];

                    System.Text.Encoding.UTF8.GetChars(outputBytes, 0, outputBytes.Length, outputChars, 0);

                    String test = new string(outputChars);
                    // Entities such as &amp; become plain characters, so a literal entity in the
                    // file cannot survive this call.
                    test = System.Web.HttpUtility.HtmlDecode(test);

                    return test;
                }
            }
            catch (Exception e1)
            {
                VALLAREX.BasisApplicationLayer.IO.Logging.StaticLog.Write(e1);
                return null;
            }
        }

        /// <summary>
        /// Picks an encoding with GetMostEfficientEncodingForStream, takes the string's bytes in
        /// that encoding, converts them to UTF-32 and back to characters, then HTML-decodes the
        /// result. Characters the chosen encoding cannot hold are handled by its encoder fallback
        /// during GetBytes. Failures are logged and return null.
        /// </summary>
        public string ConvertToUTF8(string input)
        {
            try
            {
                // A null input throws ArgumentNullException inside detection and is caught below;
                // an empty string selects ASCII.
                System.Text.Encoding sourceEncoding = GetMostEfficientEncodingForStream(input);

                System.Text.Encoding outputEncoding = System.Text.Encoding.UTF32;


                byte[] inputBytes = sourceEncoding.GetBytes(input);

                byte[] outputBytes = System.Text.Encoding.Convert(sourceEncoding, outputEncoding, inputBytes);

                char[] outputChars = new char[outputEncoding.GetCharCount(outputBytes, 0, outputBytes.Length)];

                outputEncoding.GetChars(outputBytes, 0, outputBytes.Length, outputChars, 0);

                String test = new string(outputChars);


                // Entity text that survives the round trip is turned back into characters, e.g.
                // "a&lt;b" becomes "a<b".
                test = System.Web.HttpUtility.HtmlDecode(test);

                return test;
            }
            catch (Exception e1)
            {
                VALLAREX.BasisApplicationLayer.IO.Logging.StaticLog.Write(e1);
                return null;
            }
        }
        #endregion

        #region For CorrDataWebServices

        /// <summary>
        /// Turns HTML entities into characters, e.g. "&amp;amp;" into "&amp;". Unlike the two
        /// methods above, it returns an empty string rather than null when decoding throws.
        /// </summary>
        public String DecodeWebToWin(String input)
        {
            try
            {
                return System.Web.HttpUtility.HtmlDecode(input);
            }
            catch (Exception e1)
            {
                VALLAREX.BasisApplicationLayer.IO.Logging.StaticLog.Write(e1);
                return "";
            }
        }

        /// <summary>
        /// Escapes characters with HTML meaning, e.g. "&lt;" into "&amp;lt;". On failure it logs
        /// and returns an empty string.
        /// </summary>
        public String DecodeWinToWeb(String input)
        {
            try
            {
                return System.Web.HttpUtility.HtmlEncode(input);
            }
            catch (Exception e1)
            {
                VALLAREX.BasisApplicationLayer.IO.Logging.StaticLog.Write(e1);
                return "";
            }
        }
        #endregion

        /// <summary>
        /// Detects one codepage of a given input text
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private System.Text.Encoding DetectInputCodepage(byte[] input)
        {
            // Asks for a single candidate. Null input and any COM or GetEncoding failure end in
            // the catch and give Encoding.Default, as does an empty detection result; empty input
            // gives ASCII.
            try
            {
                Encoding[] encodings = DetectInputCodepages(input, 1);
                if (encodings.Length > 0)
                {
                    return encodings[0];
                }

                return System.Text.Encoding.Default;
            }
            catch (System.Exception)
            {
                return System.Text.Encoding.Default;
            }
        }


        /// <summary>
        /// Detects input encodings for a given input string
        /// </summary>
        /// <param name="input"></param>
        /// <param name="maxEncodings"></param>
        /// <returns></returns>
        private Encoding[] DetectInputCodepages(byte[] input, int maxEncodings)
        {
            // Arguments are checked before any COM work, and empty input returns ASCII without
            // creating the COM object.
            if (maxEncodings < 1)
                throw new ArgumentOutOfRangeException("at least one encoding must be returend", "maxEncodings");
            if (input == null)
                throw new ArgumentNullException("input");
            if (input.Length == 0)
                return new Encoding[] { Encoding.ASCII }; ;

            // if the input source is less than 256 bytes
            // then just clone the data enough times to pad it out
            // until it becomes 256 bytes. Testing has shown that
            // IMultiLanguage2::DetectInputCodepage yields better
            // detection results when it is run against at least
            // 256 bytes of data.
            if (input.Length < 256)
            {
                byte[] newInput = new byte[256];
                // For a 100-byte input, blocksOf256 is 2, so copies land at offsets 0 and 100.
                // remainder256 is then 56, so the first 56 bytes are copied at offset 200, giving
                // exactly 256 bytes.
                int blocksOf256 = 256 / input.Length;
                for (int i = 0; i < blocksOf256; i++)
                {
                    Array.Copy(input, 0, newInput, (input.Length * i), input.Length);
                }

                int remainder256 = 256 % input.Length;
                if (remainder256 > 0)
                {
                    Array.Copy(input, 0, newInput, (blocksOf256 * input.Length), remainder256);
                }

                // The padded copy replaces input, so bytesSize1 below reports 256 to MLang.
                input = newInput;
            }

            List<Encoding> encodingsFound = new List<Encoding>();

            // create instance of MLang COM object
            IMultiLanguage2 ml2 = new CMultiLanguageClass(); // COM Object is imported from a dllimport reference
            if (ml2 == null)
                throw new COMException("Failed to get IMultilang2");

            try
            {
                // The length of this array tells MLang how many candidates it may return.
                // bytesSize2 goes in as that capacity and comes back as the number of entries
                // actually filled.
                DetectEncodingInfo[] detectEncodingInfo = new DetectEncodingInfo[maxEncodings];
                int bytesSize2 = detectEncodingInfo.Length;
                int bytesSize1 = input.Length;
                MLDETECTCP detectedCodePages = MLDETECTCP.MLDETECTCP_NONE;

                // Passing input[0] and detectEncodingInfo[0] by ref hands MLang a pointer to the
                // start of each array.
                ml2.DetectInputCodepage(detectedCodePages, 0, ref input[0], ref bytesSize1, ref detectEncodingInfo[0], ref bytesSize2);
                //if no encodings found
                if (bytesSize2 > 0)
                {

                    for (int x = 0; x < bytesSize2; x++)
                    {
                        // Encoding.GetEncoding throws for a code page .NET does not support; in
                        // DetectInputCodepage that ends in the Encoding.Default fallback.
                        encodingsFound.Add(Encoding.GetEncoding((int)detectEncodingInfo[x].nCodePage));
                    }
                }
            }
            finally
            {
                // Releases the COM object even when detection throws, so no MLang reference
                // outlives the call.
                Marshal.FinalReleaseComObject(ml2);
            }

            return encodingsFound.ToArray();
        }


        /// <summary>
        /// Calculates encoding for a input string with the preferred encodings
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private System.Text.Encoding GetMostEfficientEncodingForStream(string input)
        {
            return GetMostEfficientEncoding(input, PreferedEncodingsForStream);
        }

        /// <summary>
        /// Calculates the most efficient encoding for current Windows client when sending
        /// data as rich stream text. Different encodigs may be supported by the targe tclient
        /// that offer more efficient transmission, but won't be encoded correctly.
        /// </summary>
        /// <returns></returns>
        private Encoding GetMostEfficientEncoding(String input, int[] preferedEncodings)
        {
            // Only a UTF-16 result triggers the size comparison; any other code page MLang picks
            // is returned unchanged.
            Encoding encoding = DetectOutgoingEncoding(input, preferedEncodings, true);
            // if Unicode was detected, check all three Unicode encodings for efficiency
            if (encoding.CodePage == Encoding.Unicode.CodePage)
            {
                int minLength;

                // first consider UTF7
                minLength = Encoding.UTF7.GetByteCount(input);
                encoding = Encoding.UTF7;

                // UTF8 ?
                int length = Encoding.UTF8.GetByteCount(input);
                // The strict comparisons mean ties keep the earlier candidate, in the order UTF-7,
                // UTF-8, UTF-16. For "日本" the byte counts are UTF-7 8, UTF-8 6 and UTF-16 4, so
                // Unicode wins. For letters and digits only, UTF-7 and UTF-8 tie and UTF-7 is
                // kept.
                if (length < minLength)
                {
                    encoding = Encoding.UTF8;
                    minLength = length;
                }

                length = Encoding.Unicode.GetByteCount(input);
                if (length < minLength)
                {
                    encoding = Encoding.Unicode;
                    minLength = length;
                }
            }

            return encoding;
        }

        /// <summary>
        /// Detects the most efficient encoding for transmitting the given input string.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private Encoding DetectOutgoingEncoding(string input)
        {
            return DetectOutgoingEncoding(input, PreferedEncodings, true);
        }

        /// <summary>
        /// Detects the most efficient encoding for transmitting the given input string.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private Encoding DetectOutgoingStreamEncoding(string input)
        {
            return DetectOutgoingEncoding(input, PreferedEncodingsForStream, true);
        }

        /// <summary>
        /// Detects most efficient encodings as ordered list for the given input string.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private Encoding[] DetectOutgoingEncodings(string input)
        {
            return DetectOutgoingEncodings(input, PreferedEncodings, true);
        }

        /// <summary>
        /// Detects most efficient encodings as ordered list for the given input string.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private Encoding[] DetectOutgoingStreamEncodings(string input)
        {
            return DetectOutgoingEncodings(input, PreferedEncodingsForStream, true);
        }

        /// <summary>
        /// Detects most efficient encoding for given input string.
        /// </summary>
        /// <param name="input"></param>
        /// <param name="preferedEncodings"></param>
        /// <returns></returns>
        private Encoding DetectOutgoingEncoding(string input, int[] preferedEncodings, bool preserveOrder)
        {
            // Returns the first code page MLang reports as able to carry the whole string. It
            // returns ASCII when the string is empty or nothing is reported, and throws for null
            // input.
            if (input == null)
                throw new ArgumentNullException("input");

            if (input.Length == 0)
                return Encoding.ASCII;

            Encoding encoding = Encoding.ASCII;
            // Output capacity equals the preferred list length, or the number of encodings .NET
            // knows when no list is given, so MLang has room for every candidate.
            int[] detectedEncodings = new int[preferedEncodings != null
                                                  ? preferedEncodings.Length
                                                  : Encoding.GetEncodings().Length];

            IMultiLanguage3 ml3 = new CMultiLanguageClass(); // COM Object is imported from a dllimport reference
            if (ml3 == null)
                throw new COMException("Failed to get IMultilang3");

            try
            {
                // size goes in as the buffer capacity in ints and comes back as the number of code
                // pages written.
                uint size = (uint)detectedEncodings.Length;
                ushort unused = 63;

                // The interface takes raw pointers, so both int arrays are copied into COM task
                // memory at 4 bytes per entry and freed in the inner finally.
                IntPtr preferedEncodingsPtr = preferedEncodings == null
                                                  ? System.IntPtr.Zero
                                                  : Marshal.AllocCoTaskMem(4 * preferedEncodings.Length);
                IntPtr detectedEncodingsPtr = Marshal.AllocCoTaskMem(4 * detectedEncodings.Length);

                try
                {
                    if (preferedEncodings != null)
                    {
                        Marshal.Copy(preferedEncodings, 0, preferedEncodingsPtr, preferedEncodings.Length);
                    }

                    // Copying the zero-filled managed array clears the output block, which
                    // AllocCoTaskMem does not initialise.
                    Marshal.Copy(detectedEncodings, 0, detectedEncodingsPtr, detectedEncodings.Length);

                    // VALID_NLS limits results to code pages the system can convert, and
                    // PRESERVE_ORDER keeps answers in preferred-list order. PREFERRED_ONLY is
                    // added only when a list exists and restricts answers to that list.
                    MLCPF detectionOptions = MLCPF.MLDETECTF_VALID_NLS;
                    if (preserveOrder)
                    {
                        detectionOptions |= MLCPF.MLDETECTF_PRESERVE_ORDER;
                    }
                    if (preferedEncodings != null)
                    {
                        detectionOptions |= MLCPF.MLDETECTF_PREFERRED_ONLY;
                    }


                    ml3.DetectOutboundCodePage(detectionOptions,
                                                input,
                                                (uint)input.Length,
                                                (preferedEncodingsPtr),
                                                (uint)(preferedEncodings == null ? 0 : preferedEncodings.Length),
                                                detectedEncodingsPtr,
                                                ref size,
                                                ref unused);

                    if (size > 0)
                    {
                        int[] buffer = new int[size];
                        Marshal.Copy(detectedEncodingsPtr, buffer, 0, buffer.Length);
                        // Only the first reported entry is used; with PRESERVE_ORDER set, that is
                        // the earliest preferred code page that fits.
                        encoding = Encoding.GetEncoding(buffer[0]);
                    }
                }
                finally
                {
                    if (preferedEncodingsPtr != System.IntPtr.Zero)
                    {
                        Marshal.FreeCoTaskMem(preferedEncodingsPtr);
                    }

                    Marshal.FreeCoTaskMem(detectedEncodingsPtr);
                }
            }
            finally
            {
                Marshal.FinalReleaseComObject(ml3);
            }

            return encoding;
        }

        /// <summary>
        /// Detects most efficient encoding for the given string sorted by efficiency if
        /// more than one encoding is detected.
        /// </summary>
        /// <param name="input"></param>
        /// <param name="preferedEncodings"></param>
        /// <returns></returns>
        private Encoding[] DetectOutgoingEncodings(string input, int[] preferedEncodings, bool preserveOrder)
        {
            // Works like DetectOutgoingEncoding but returns every reported code page in MLang's
            // order instead of only the first. Empty input gives a one-element ASCII array, and an
            // empty report gives an empty array.
            if (input == null)
                throw new ArgumentNullException("input");
            if (input.Length == 0)
                return new Encoding[] { Encoding.ASCII }; ;

            List<Encoding> encodingsFound = new List<Encoding>();
            int[] detectedEncodings = new int[preferedEncodings.Length];

            IMultiLanguage3 ml3 = new CMultiLanguageClass(); // COM Object is imported from a dllimport reference
            if (ml3 == null)
                throw new COMException("Failed to get IMultilang3");

            try
            {
                uint size = (uint)detectedEncodings.Length;
                ushort unused = 63;

                IntPtr preferedEncodingsPtr = Marshal.AllocCoTaskMem(4 * preferedEncodings.Length);
                IntPtr detectedEncodingsPtr = preferedEncodings == null
                                                  ? System.IntPtr.Zero
                                                  : Marshal.AllocCoTaskMem(4 * detectedEncodings.Length);

                try
                {
                    if (preferedEncodings != null)
                    {
                        Marshal.Copy(preferedEncodings, 0, preferedEncodingsPtr, preferedEncodings.Length);
                    }

                    Marshal.Copy(detectedEncodings, 0, detectedEncodingsPtr, detectedEncodings.Length);

                    // PREFERRED_ONLY is set unconditionally here, so every result comes from the
                    // preferred list.
                    MLCPF detectionOptions = MLCPF.MLDETECTF_VALID_NLS |
                        MLCPF.MLDETECTF_PREFERRED_ONLY;
                    if (preserveOrder)
                    {
                        detectionOptions |= MLCPF.MLDETECTF_PRESERVE_ORDER;
                    }
                    if (preferedEncodings != null)
                    {
                        detectionOptions |= MLCPF.MLDETECTF_PREFERRED_ONLY;
                    }


                    ml3.DetectOutboundCodePage(detectionOptions,
                                                input,
                                                (uint)input.Length,
                                                preferedEncodingsPtr,
                                                (uint)(preferedEncodings == null ? 0 : preferedEncodings.Length),
                                                detectedEncodingsPtr,
                                                ref size,
                                                ref unused);

                    if (size > 0)
                    {
                        int[] buffer = new int[size];
                        Marshal.Copy(detectedEncodingsPtr, buffer, 0, buffer.Length);

                        for (int x = 0; x < size; x++)
                        {
                            // GetEncoding throws for a code page .NET does not support; the
                            // exception then leaves this method after the finally blocks free the
                            // memory and release the COM object.
                            encodingsFound.Add(Encoding.GetEncoding(buffer[x]));
                        }
                    }
                }
                finally
                {
                    if (preferedEncodingsPtr != System.IntPtr.Zero)
                    {
                        Marshal.FreeCoTaskMem(preferedEncodingsPtr);
                    }

                    Marshal.FreeCoTaskMem(detectedEncodingsPtr);
                }
            }
            finally
            {
                Marshal.FinalReleaseComObject(ml3);
            }

            return encodingsFound.ToArray();
        }

    }

}
