/*
 * Encrypts and decrypts text with a key-driven columnar transposition, optionally followed by
 * per-character substitution or conversion to three-digit numbers, and also offers a reversible
 * character-code encoding. Process builds a column order from the key and hands it to
 * ApplyKeyPatternToText, then to PutTextToSubstitution or PutTextToNumericalString. The
 * permutation and key characters are left in the shared fields KeyIdx and orgKey, which
 * EncryptBlock reads after calling Process and which DeEncrypt reads for substitution.
 * EncryptBlock writes a self-describing block: a header, the permutation, the cipher text with one
 * key character ending each segment, and the original length. DeEncryptBlock parses that block and
 * also overwrites the level, encryption type and encode type properties. Failures are recorded
 * through GenericLib instead of being thrown, so callers must check HasErrors.
 */
using System;
using System.Collections;

namespace obmeNo
{
    /// <summary>
    /// Public API is described by ITransposition; every operation catches its own exceptions,
    /// records them in gen, and returns whatever partial or empty result it had reached.
    /// </summary>
    public class Transposition : ITransposition
    {
        #region Public Enums
        /// <summary>
        /// Chooses the column order built from the key: Alphabetized orders key positions by
        /// character, Random shuffles them and NONE keeps them in key order. EncryptBlock writes
        /// these as 1, 2 and 0 in the block header.
        /// </summary>
        public enum EncodeTypes
        {
            Alphabetized = 1,
            Random = 2,
            NONE = 0
        }
        /// <summary>
        /// Selects the second stage after transposition: Transposition adds nothing, Substitution
        /// shifts each character by a key character's code, and Numerical writes each character as
        /// a three-digit code separated by spaces.
        /// </summary>
        public enum EncryptType
        {
            Transposition = 0,
            Substitution = 1,
            Numerical = 2
        }
        #endregion

        #region Public Properties
        public bool HasErrors { get { return gen.HasError; } }
        public string ErrorMessage { get { return gen.ErrorMessage; } }
        /// <summary>
        /// An empty value, as judged by gen.IsEmpty, leaves the current log file setting unchanged.
        /// </summary>
        public string ErrorLog { set { if (!gen.IsEmpty(value)) { gen.ErrorLogFile = value; } } }
        public EncryptType EncryptionType { get { return m_EncryptionType; } set { m_EncryptionType = value; } }
        public int EncryptionLevel
        {
            get { return m_EncryptionLevel; }
            set
            {
                // Values outside 1 to 9 are not rejected: they become 2 and an error is recorded,
                // so HasErrors turns true even though the assignment still succeeds.
                if (value < 1 || value > 9)
                {
                    value = 2;
                    gen.SetErrors(new Exception("Invalid value passed for EncryptionLevel, reset to value = 2"), "EncryptionLevel Property", false);
                }
                m_EncryptionLevel = value;
            }
        }
        /// <summary>
        /// The key is used character by character; its length fixes the segment size of the
        /// transposition, so a three-character key cuts text into three-character segments.
        /// </summary>
        public string Key { set { m_Key = value; } }
        public string KeyOut { get { return m_KeyOut; } }
        public string EncryptedText { get { return m_EncryptedText; } set { m_EncryptedText = value; } }
        public string DeEncryptedText { get { return m_DeEncryptedText; } set { m_DeEncryptedText = value; } }
        public EncodeTypes EncodeType { get { return m_EncodeType; } set { m_EncodeType = value; } }
        #endregion

        #region Public Methods
        public void ResetErrors()
        {
            gen.ResetErrors();
        }
        #endregion

        #region Private Fields
        /// <summary>
        /// Collects every error raised by this class; HasErrors, ErrorMessage and ResetErrors all
        /// read or clear this one instance.
        /// </summary>
        private GenericLib gen = new GenericLib();
        /// <summary>
        /// The key split into single characters by the last Process call; DeEncrypt's substitution
        /// branch reads it, so it only matches when the same instance encrypted with the same key.
        /// </summary>
        private ArrayList orgKey = new ArrayList();
        /// <summary>
        /// One-based column order from the last Process call, such as 2,3,1; entries are strings
        /// for Random and NONE but ints for Alphabetized, so they are always read through
        /// gen.GetNumber.
        /// </summary>
        private ArrayList KeyIdx = new ArrayList();
        private int[] aryORG = new int[0];
        private EncryptType m_EncryptionType;
        /// <summary>
        /// Defaults to 2, the same value the property and EncryptBlock fall back to when the level
        /// is outside 1 to 9.
        /// </summary>
        private int m_EncryptionLevel = 2;
        private string m_Key = "";
        private string m_KeyOut = "";
        private string m_EncryptedText = "";
        private string m_DeEncryptedText = "";
        /// <summary>
        /// Random is the default, so the column order changes on every call unless EncodeType is
        /// set.
        /// </summary>
        private EncodeTypes m_EncodeType = EncodeTypes.Random;
        #endregion

        #region Constructors
        public Transposition()
        {
            gen.CallingClassName = "Transposition";
        }
        #endregion

        #region Internal Methods

        /// <summary>
        /// Reads the key, plain text and settings from the properties and stores the result in
        /// EncryptedText; nothing is returned.
        /// </summary>
        public void Encrypt()
        {
            m_EncryptedText = Encrypt(m_Key, m_DeEncryptedText, m_EncodeType, m_EncryptionType, m_EncryptionLevel);
        }
        /// <summary>
        /// Uses the stored key and settings but takes the text directly; the result is both stored
        /// and returned.
        /// </summary>
        public string Encrypt(string eText)
        {
            m_EncryptedText = Encrypt(m_Key, eText, m_EncodeType, m_EncryptionType, m_EncryptionLevel);
            return m_EncryptedText;
        }
        public string Encrypt(string Key, string eText)
        {
            m_EncryptedText = Encrypt(Key, eText, m_EncodeType, m_EncryptionType, m_EncryptionLevel);
            return m_EncryptedText;
        }
        /// <summary>
        /// Encrypts without segment terminators, so the output has no header and no length; it is
        /// meant for DeEncrypt, not DeEncryptBlock. With Random encoding the column order is only
        /// left in KeyIdx.
        /// </summary>
        public string Encrypt(string Key, string eText, EncodeTypes enType, EncryptType eType, int EncryptionLevel)
        {
            string rVal = string.Empty;
            try
            {
                // A missing argument returns an empty string and records an error instead of
                // throwing.
                if (!gen.IsEmpty(Key) && !gen.IsEmpty(eText) && !gen.IsEmpty(eType) && !gen.IsEmpty(EncryptionLevel))
                {
                    rVal = Process(Key, eText, enType, eType, EncryptionLevel, false);
                }
                else
                {
                    gen.SetErrors(new Exception("Properties required are Key, eText, EncodeTypes, and EncryptionLevel"),
                        "Encrypt");
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "Encrypt");
            }
            return rVal;
        }
        /// <summary>
        /// Reverses Encrypt when the caller supplies the column order as Key: two-digit groups,
        /// each three times a one-based position. For example "030609" gives 1,2,3. Only blocks
        /// whose length equals the number of key positions are decoded; others are dropped.
        /// </summary>
        public string DeEncrypt(string Key, string eText, EncodeTypes enType, EncryptType eType, int EncryptionLevel)
        {
            string rVal = string.Empty;
            try
            {
                // Each column position takes two key characters, so "030609" gives three columns.
                int keyLength = Key.Length / 2;
                // Numerical text is "ddd ddd ...": three digits and one separator per character,
                // so it is read in steps of four and codes outside 32 to 255 are dropped.
                if (eType == EncryptType.Numerical)
                {
                    string sRVal = string.Empty;
                    for (int i = 0; i < eText.Length; i += 4)
                    {
                        int iNum = gen.GetNumber(eText.Substring(i, 3));

                        if (gen.IsNumberInRange(iNum, 32, 255))
                        {
                            sRVal += (char)iNum;
                        }
                    }
                    eText = sRVal;
                }

                ArrayList TextBlocks = gen.Slice(eText, keyLength);
                ArrayList keyBlocks = new ArrayList();

                // Dividing by 3 undoes the multiplication by 3 used when positions are written
                // out; "06" becomes 2.
                for (int i = 0; i < Key.Length; i += 2)
                {
                    int keyBlockInt = gen.GetNumber(Key.Substring(i, 2)) / 3;
                    keyBlocks.Add(keyBlockInt);
                }
                bool hasErrors = false;
                if (keyBlocks.Count > 0)
                {
                    for (int j = 0; j < TextBlocks.Count; j++)
                    {
                        // The block is split into single characters so positions can be read and
                        // replaced one by one.
                        ArrayList cipheredTextArray = gen.StringToArrayList(TextBlocks[j].ToString(), GenericLib.StringToArrayListSortTypes.NONE);

                        if (keyBlocks.Count == cipheredTextArray.Count)
                        {
                            // Substitution is undone before transposition because encryption
                            // applied it after transposition.
                            if (eType == EncryptType.Substitution)
                            {
                                for (int c = 0; c < keyBlocks.Count; c++)
                                {
                                    // Requires the key characters from this instance's last
                                    // Process call and a block as long as that key; otherwise an
                                    // error is recorded and no further blocks are appended.
                                    if (orgKey.Count == cipheredTextArray.Count)
                                    {
                                        int pos = gen.GetNumber(keyBlocks[c]);
                                        string txtStr = cipheredTextArray[c].ToString();
                                        int txtStrInt = (int)txtStr[0];
                                        int origKeyInt = gen.ASC(orgKey[pos - 1].ToString());
                                        // Subtracts the same key character code that encryption
                                        // added. Results under 32 wrap to the top of the range:
                                        // for example 76 − 100 = −24 becomes 255 − (31 + 24) =
                                        // 200, undoing the encryption wrap of 300 to 76.
                                        txtStrInt = txtStrInt - origKeyInt;
                                        if (txtStrInt < 32)
                                        {
                                            int diff = 31 - txtStrInt;
                                            txtStrInt = 255 - diff;
                                        }
                                        cipheredTextArray.RemoveAt(c);
                                        cipheredTextArray.Insert(c, (char)txtStrInt);
                                    }
                                    else
                                    {
                                        hasErrors = true;
                                        gen.SetErrors(new Exception("Invalid stream format to de-encryption applying substitution methods"), "DeEncryptBlock");
                                        break;
                                    }
                                    if (hasErrors)
                                    {
                                        break;
                                    }
                                }
                            }
                            // Runs once per encryption level, because ApplyKeyPatternToText
                            // applied the column order that many times.
                            if (!hasErrors)
                            {
                                #region Decipher
                                ArrayList swap = new ArrayList();
                                for (int j2 = 1; j2 <= EncryptionLevel; j2++)
                                {
                                    if (swap.Count > 0)
                                    {
                                        swap.Clear();
                                    }
                                    for (int c = 0; c < keyBlocks.Count; c++)
                                    {
                                        // Builds the inverse permutation. Encryption put original
                                        // character KeyIdx[k] at position k, so the original
                                        // character c + 1 is found at the index where the key
                                        // holds c + 1. IndexOf matches here because keyBlocks
                                        // holds boxed ints.
                                        int pos = keyBlocks.IndexOf(c + 1);
                                        swap.Add(cipheredTextArray[pos].ToString());
                                    }
                                    // The block is only replaced when every position was found;
                                    // otherwise this level leaves the block unchanged.
                                    if (swap.Count == cipheredTextArray.Count)
                                    {
                                        cipheredTextArray.Clear();
                                        foreach (string s in swap)
                                        {
                                            cipheredTextArray.Add(s);
                                        }
                                    }
                                }
                                // Any random padding that encryption added stays in the result,
                                // because no length is known here.
                                rVal += gen.ArrayListToString(cipheredTextArray);
                                #endregion
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "DeEncrypt");
            }
            return rVal;
        }

        /// <summary>
        /// Returns an empty string when any setting or the plain text is empty; those settings come
        /// from the properties, not parameters. Example: key "abc", level 2, Substitution,
        /// Alphabetized and a 5-character text give "003002001001" + three 3-digit positions +
        /// cipher + "000005".
        /// </summary>
        public string EncryptBlock()
        {
            /* structure type of encrypted block...
             * key length					= 3
             * encryption level				= 3
             * encryption type				= 3
             * sorting type					= 3
             * key							= n(this is the nth value of key length)
             * encoded block				= n(this is the nth value of byte count)
             * byte count					= 6
             */
            string rVal = string.Empty;
            try
            {
                if (!(gen.IsEmpty(m_Key) || gen.IsEmpty(m_EncryptionLevel) || gen.IsEmpty(m_DeEncryptedText) || gen.IsEmpty(m_EncodeType) || gen.IsEmpty(m_EncryptionType)))
                {
                    string pad = "000";
                    pad = "000" + m_Key.Length.ToString();
                    // Left-pads with zeros and keeps the last three digits, so a key length of 7
                    // becomes "007"; keys of 1000 or more characters lose leading digits.
                    rVal += pad.Substring(pad.Length - 3);
                    // Header and processing both use this corrected level, so DeEncryptBlock reads
                    // back the value actually applied.
                    if (!gen.IsNumberInRange(m_EncryptionLevel, 1, 9))
                    {
                        m_EncryptionLevel = 2;
                    }
                    pad = "000" + m_EncryptionLevel.ToString();
                    rVal += pad.Substring(pad.Length - 3);
                    int encryptionTypeInt = 0;
                    // The type codes are written explicitly rather than cast, so the header values
                    // stay 0, 1 and 2 even if the enum members are reordered.
                    switch (m_EncryptionType)
                    {
                        case EncryptType.Numerical:
                            encryptionTypeInt = 2;
                            break;
                        case EncryptType.Substitution:
                            encryptionTypeInt = 1;
                            break;
                        case EncryptType.Transposition:
                            break;
                    }
                    pad = "000" + encryptionTypeInt.ToString();
                    rVal += pad.Substring(pad.Length - 3);
                    int encodeTypeInt = 0;

                    switch (m_EncodeType)
                    {
                        case EncodeTypes.Alphabetized:
                            encodeTypeInt = 1;
                            break;
                        case EncodeTypes.NONE:
                            break;
                        case EncodeTypes.Random:
                            encodeTypeInt = 2;
                            break;
                    }
                    pad = "000" + encodeTypeInt.ToString();
                    rVal += pad.Substring(pad.Length - 3);

                    // The original length is taken before Process pads the text; DeEncryptBlock
                    // truncates to it to drop the random padding.
                    int textLength = m_DeEncryptedText.Length;
                    string textLengthText = "000000" + textLength.ToString();
                    textLengthText = textLengthText.Substring(textLengthText.Length - 6);

                    // Passing true appends one key character to every segment, which is how
                    // DeEncryptBlock recovers the key without being given it.
                    string encodedBlock = Process(m_Key, m_DeEncryptedText, m_EncodeType, m_EncryptionType, m_EncryptionLevel, true);

                    string eKeyIdxAry = string.Empty;
                    // KeyIdx is read only after Process has run, because Process rebuilds it; this
                    // ordering is what makes the Random permutation available to the header.
                    for (int i = 0; i < KeyIdx.Count; i++)
                    {
                        // Each position is stored as three times its value in three digits, so
                        // position 2 becomes "006"; keys with positions above 333 would overflow
                        // three digits.
                        int idx = gen.GetNumber(KeyIdx[i]) * 3;
                        string paddedIdx = "000" + idx.ToString();
                        paddedIdx = paddedIdx.Substring(paddedIdx.Length - 3);
                        eKeyIdxAry += paddedIdx;
                    }
                    // Final order is header, permutation, cipher text and then the six-digit
                    // original length, which DeEncryptBlock strips from the end first.
                    rVal = rVal + eKeyIdxAry + encodedBlock + textLengthText;
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "EncryptBlock");
            }
            return rVal;
        }
        /// <summary>
        /// Reads the block that EncryptBlock writes and overwrites EncryptionLevel, EncryptionType
        /// and EncodeType with the values in its header, so later Encrypt calls on this instance
        /// use them.
        /// </summary>
        public string DeEncryptBlock(string eBlock)
        {
            // Until the block is accepted, the return value defaults to the input itself (or
            // empty), so a rejected block can come back unchanged.
            string rVal = gen.GetDefaultValue(eBlock, string.Empty);
            try
            {
                bool hasErrors = false;
                if (!gen.IsEmpty(eBlock))
                {
                    // Line breaks are removed first, so a block that was wrapped over several
                    // lines still parses.
                    string eTextBlock = eBlock.Replace("\r", "").Replace("\n", "");
                    // Blocks of 27 or fewer characters are rejected without further parsing.
                    if (eTextBlock.Length > 27)
                    {
                        rVal = string.Empty;
                        // The last six characters are the original text length, removed here so
                        // that offsets below start at the header.
                        int byteCount = gen.GetNumber(eTextBlock.Substring(eTextBlock.Length - 6));
                        eTextBlock = eTextBlock.Substring(0, eTextBlock.Length - 6);

                        // A zero key length stops decoding, because it fixes both the permutation
                        // size and the segment size.
                        int keyLength = gen.GetNumber(eTextBlock.Substring(0, 3));
                        if (keyLength > 0)
                        {
                            // The header is a fixed grid of three-digit fields: level at 3, type
                            // at 6, encode type at 9 and the permutation from 12.
                            m_EncryptionLevel = gen.GetNumber(eTextBlock.Substring(3, 3));
                            if (!gen.IsNumberInRange(m_EncryptionLevel, 1, 9))
                            {
                                m_EncryptionLevel = 2;
                            }

                            // Only codes 0 to 2 are accepted; anything else records an error and
                            // nothing is decoded.
                            int encryptionTypeInt = gen.GetNumber(eTextBlock.Substring(6, 3));
                            if (gen.IsNumberInRange(encryptionTypeInt, 0, 2))
                            {
                                switch (encryptionTypeInt)
                                {
                                    case 0:
                                        m_EncryptionType = EncryptType.Transposition;
                                        break;
                                    case 1:
                                        m_EncryptionType = EncryptType.Substitution;
                                        break;
                                    case 2:
                                        m_EncryptionType = EncryptType.Numerical;
                                        break;
                                }


                                // The encode type is read back only into the property; decoding
                                // uses the permutation stored in the block, not a rebuilt one.
                                int encodeTypeInt = gen.GetNumber(eTextBlock.Substring(9, 3));
                                if (gen.IsNumberInRange(encodeTypeInt, 0, 2))
                                {
                                    switch (encodeTypeInt)
                                    {
                                        case 2:
                                            m_EncodeType = EncodeTypes.Random;
                                            break;
                                        case 1:
                                            m_EncodeType = EncodeTypes.Alphabetized;
                                            break;
                                        default:
                                            m_EncodeType = EncodeTypes.NONE;
                                            break;
                                    }
                                }


                                // The permutation takes three characters per key position, and the
                                // cipher text starts right after it; for a key length of 3, that
                                // is at index 21.
                                string SubKeyIdx = eTextBlock.Substring(12, keyLength * 3);
                                int eTextIdx = 12 + (keyLength * 3);
                                ArrayList swapAry = new ArrayList();

                                for (int i = 0; i < SubKeyIdx.Length; i += 3)
                                {
                                    // Undoes the multiplication by 3 from EncryptBlock, so "006"
                                    // becomes position 2.
                                    int swapIdx = gen.GetNumber(SubKeyIdx.Substring(i, 3)) / 3;
                                    swapAry.Add(swapIdx);
                                }


                                string eText = eTextBlock.Substring(eTextIdx);
                                // Same three-digits-in-four-characters layout as
                                // PutTextToNumericalString writes, with codes outside 32 to 255
                                // dropped.
                                if (m_EncryptionType == EncryptType.Numerical)
                                {
                                    string sRVal = string.Empty;
                                    for (int i = 0; i < eText.Length; i += 4)
                                    {
                                        int iNum = gen.GetNumber(eText.Substring(i, 3));

                                        if (gen.IsNumberInRange(iNum, 32, 255))
                                        {
                                            sRVal += gen.CharToString(iNum);
                                        }
                                    }
                                    eText = sRVal;
                                }

                                // Each segment is one key length plus its trailing key character,
                                // so a key of 3 gives segments of 4.
                                ArrayList srSeg = gen.Slice(eText, keyLength + 1);
                                hasErrors = false;
                                ArrayList endChars = new ArrayList();

                                // There must be at least as many segments as key characters, since
                                // the first segments' terminators supply the whole key;
                                // EncryptBlock pads the text to guarantee this.
                                if (srSeg.Count >= swapAry.Count)
                                {
                                    // Removes the trailing key character from every segment, but
                                    // keeps only the first keyLength of them, which hold the key
                                    // characters in column order and then repeat.
                                    for (int j = 0; j < srSeg.Count; j++)
                                    {
                                        string sr = srSeg[j].ToString();
                                        if (j < keyLength)
                                        {
                                            string endChar = sr.Substring(sr.Length - 1);
                                            endChars.Add(endChar);
                                        }
                                        string decText = sr.Substring(0, sr.Length - 1);
                                        srSeg.RemoveAt(j);
                                        srSeg.Insert(j, decText);
                                    }

                                    // Each segment now holds exactly one key length of cipher
                                    // characters and is decoded on its own.
                                    for (int j = 0; j < srSeg.Count; j++)
                                    {
                                        string sr = srSeg[j].ToString();
                                        ArrayList cipheredTextArray = gen.StringToArrayList(sr, GenericLib.StringToArrayListSortTypes.NONE);

                                        // A segment of the wrong length is skipped silently rather
                                        // than stopping the decode.
                                        if (swapAry.Count == cipheredTextArray.Count)
                                        {
                                            if (m_EncryptionType == EncryptType.Substitution)
                                            {
                                                for (int c = 0; c < swapAry.Count; c++)
                                                {
                                                    // endChars[c] is the key character that
                                                    // PutTextToSubstitution added at column c, because
                                                    // terminator j was taken from the same column order
                                                    // position j.
                                                    if (endChars.Count == cipheredTextArray.Count)
                                                    {
                                                        int pos = gen.GetNumber(swapAry[c]);
                                                        string txtStr = cipheredTextArray[c].ToString();
                                                        int txtStrInt = (int)txtStr[0];
                                                        int origKeyInt = gen.ASC(endChars[c].ToString());
                                                        txtStrInt = txtStrInt - origKeyInt;
                                                        // Wraps below 32 back toward 255, reversing the
                                                        // encryption step that maps sums over 255 to sum −
                                                        // 224.
                                                        if (txtStrInt < 32)
                                                        {
                                                            int diff = 31 - txtStrInt;
                                                            txtStrInt = 255 - diff;
                                                        }
                                                        cipheredTextArray.RemoveAt(c);
                                                        cipheredTextArray.Insert(c, (char)txtStrInt);
                                                    }
                                                    else
                                                    {
                                                        hasErrors = true;
                                                        gen.SetErrors(new Exception("Invalid stream format to de-encryption applying substitution methods"), "DeEncryptBlock");
                                                        break;
                                                    }
                                                }
                                            }
                                            if (!hasErrors)
                                            {
                                                #region Decipher
                                                // Inverts the transposition once per level.
                                                // Encryption set target[k] = segment[p − 1] with p =
                                                // swapAry[k], so here character k is put back at p −
                                                // 1.
                                                for (int j2 = 1; j2 <= m_EncryptionLevel; j2++)
                                                {
                                                    // Placeholders give the list its final length up
                                                    // front, so RemoveAt followed by Insert at any
                                                    // position replaces one slot without shifting the
                                                    // others.
                                                    ArrayList swap = new ArrayList(swapAry.Count);
                                                    for (int i = 0; i < swapAry.Count; i++)
                                                    {
                                                        swap.Add(" ");
                                                    }
                                                    for (int c = 0; c < swapAry.Count; c++)
                                                    {
                                                        int pos = gen.GetNumber(swapAry[c]) - 1;
                                                        swap.RemoveAt(pos);
                                                        swap.Insert(pos, cipheredTextArray[c].ToString());
                                                    }
                                                    if (swap.Count == cipheredTextArray.Count)
                                                    {
                                                        cipheredTextArray.Clear();
                                                        foreach (string s in swap)
                                                        {
                                                            cipheredTextArray.Add(s);
                                                        }
                                                    }
                                                }
                                                rVal += gen.ArrayListToString(cipheredTextArray);
                                                #endregion
                                            }
                                        }
                                        if (hasErrors)
                                        {
                                            break;
                                        }
                                    }
                                    // Cuts off the random characters that ApplyKeyPatternToText
                                    // added to fill the last segment and reach the minimum segment
                                    // count.
                                    if (rVal.Length > byteCount)
                                    {
                                        rVal = rVal.Substring(0, byteCount);
                                    }
                                }
                                else
                                {
                                    gen.SetErrors(new Exception("Invalid stream format to de-encryption"), "DeEncryptBlock");
                                }
                            }
                            else
                            {
                                hasErrors = true;
                                gen.SetErrors(new Exception("Invalid stream format to de-encryption"), "DeEncryptBlock");
                            }
                        }
                        else
                        {
                            gen.SetErrors(new Exception("Key Length must be greater than zero!"), "DeEncryptBlock");
                        }
                    }
                    else
                    {
                        gen.SetErrors(new Exception("Invalid eBlock format for decryption"), "DeEncryptBlock");
                    }
                }
                else
                {
                    gen.SetErrors(new Exception("eBlock cannot be empty"), "DeEncryptBlock");
                }

            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "DeEncryptBlock");
            }
            return rVal;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Uses the stored encode type, encryption type and level, without segment terminators.
        /// </summary>
        private string Process(string Key, string eText)
        {
            return Process(Key, eText, m_EncodeType, m_EncryptionType, m_EncryptionLevel, false);
        }
        /// <summary>
        /// Runs the whole encryption pipeline and rebuilds the shared KeyIdx and orgKey fields as a
        /// side effect, so EncryptBlock must read them after this call, not before.
        /// </summary>
        private string Process(string Key, string eText, EncodeTypes eType, EncryptType emType, int emLevel, bool IncludeKeyTerminator)
        {
            string rVal = string.Empty;
            try
            {
                KeyIdx = new ArrayList();
                orgKey = gen.StringToArrayList(Key, GenericLib.StringToArrayListSortTypes.NONE);
                // For key "dab", Alphabetized gives 2,3,1, Random gives a shuffle of 1 to 3, and
                // any other value gives 1,2,3.
                switch (eType)
                {
                    case EncodeTypes.Alphabetized:
                        KeyIdx = AlphabetizedIndex(orgKey);
                        break;
                    case EncodeTypes.Random:
                        KeyIdx = GetRandomArray(orgKey.Count);
                        break;
                    default:
                        for (int i = 0; i < orgKey.Count; i++)
                        {
                            KeyIdx.Add((i + 1).ToString());
                        }
                        break;
                }

                // Transposition always runs first; substitution or numerical encoding then works
                // on the transposed text.
                eText = ApplyKeyPatternToText(eText, emLevel, KeyIdx, orgKey, IncludeKeyTerminator);

                switch (emType)
                {
                    case EncryptType.Numerical:
                        eText = PutTextToNumericalString(eText);
                        break;
                    case EncryptType.Substitution:
                        eText = PutTextToSubstitution(eText, KeyIdx, orgKey, IncludeKeyTerminator);
                        break;
                    case EncryptType.Transposition:
                        break;
                }

                // An empty result leaves the return value empty rather than returning whatever
                // eText held.
                if (!gen.IsEmpty(eText))
                {
                    rVal = eText;
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "Process");
            }
            return rVal;
        }
        /// <summary>
        /// Shifts each character up by the code of a key character chosen by column. With
        /// terminators, every key length plus one characters the terminator is copied through
        /// unchanged, so DeEncryptBlock can read it as plain key material.
        /// </summary>
        private string PutTextToSubstitution(string eText, ArrayList KeyIdx, ArrayList orgKey, bool IncludeKeyTerminator)
        {
            string rVal = eText;
            try
            {
                if (!(gen.IsEmpty(eText) || KeyIdx.Count <= 0 || orgKey.Count <= 0))
                {
                    rVal = string.Empty;
                    int eTextCnt = eText.Length;
                    int KeyCnt = KeyIdx.Count;
                    // current is the column within the segment; starting at −1 lets the first
                    // increment select column 0.
                    int current = -1;
                    ArrayList orgKeyAsIntAry = new ArrayList();
                    for (int i = 0; i < KeyCnt; i++)
                    {
                        int keyint = gen.ASC(orgKey[i].ToString());
                        orgKeyAsIntAry.Add(keyint);
                    }
                    for (int i = 0; i < eTextCnt; i++)
                    {
                        string discText = string.Empty;
                        int txtInt = gen.ASC(eText.Substring(i, 1));

                        current++;
                        // Without terminators the column simply cycles. With terminators it
                        // reaches KeyCnt on the extra character, which takes the else branch
                        // below.
                        if (current >= KeyCnt && !IncludeKeyTerminator)
                        {
                            current = 0;
                        }
                        if (current < KeyCnt)
                        {
                            // The key character used is the one at this column's permutation
                            // position, for example orgKey[KeyIdx[0] − 1] for the first column.
                            int pos = gen.GetNumber(KeyIdx[current]);
                            int val = gen.GetNumber(orgKeyAsIntAry[pos - 1]);
                            int sum = txtInt + val;
                            // Sums that stay within 32 to 255 are written directly. Larger sums
                            // wrap to sum − 224, so 300 becomes 76, which the decoders reverse.
                            if (sum > 31 && sum <= 255)
                            {
                                rVal += (char)sum;
                            }
                            else if (sum > 255)
                            {
                                int diff = sum - 255;
                                diff += 31;
                                rVal += (char)diff;
                            }
                        }
                        else
                        {
                            // Resets the column so that the character after the terminator starts
                            // again at column 0.
                            current = -1;
                            if (IncludeKeyTerminator)
                            {
                                discText = eText.Substring(i, 1);
                            }
                        }

                        if (!gen.IsEmpty(discText))
                        {
                            rVal += discText;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "PutTextToSubstitution");
            }
            return rVal;
        }
        /// <summary>
        /// Writes each character's gen.ASC value as three zero-padded digits separated by single
        /// spaces, for example a code of 72 as "072", which is why the decoders read in steps of
        /// four.
        /// </summary>
        private string PutTextToNumericalString(string eText)
        {
            string rVal = eText;
            try
            {
                if (!gen.IsEmpty(rVal))
                {
                    rVal = string.Empty;
                    string split = " ";
                    for (int i = 0; i < eText.Length; i++)
                    {
                        string pad = "000" + gen.ASC(eText.Substring(i, 1)).ToString();
                        if (i > 0)
                        {
                            rVal = rVal + split + pad.Substring(pad.Length - 3);
                        }
                        else
                        {
                            rVal += pad.Substring(pad.Length - 3);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "PutTextToNumericalString");
            }
            return rVal;
        }
        /// <summary>
        /// Pads the text, cuts it into key-length segments and reorders each segment by KeyIdx,
        /// eLevel times. With terminators, a key character is added to each segment on the last
        /// level. Empty text, an empty key or a level outside 1 to 9 return the text unchanged.
        /// </summary>
        private string ApplyKeyPatternToText(string eText, int eLevel, ArrayList KeyIdx, ArrayList orgKey, bool IncludeKeyTerminator)
        {
            string rVal = eText;
            try
            {
                if (!(gen.IsEmpty(rVal) || KeyIdx.Count <= 0 || !gen.IsNumberInRange(eLevel, 1, 9)))
                {
                    int keyCnt = KeyIdx.Count;
                    int len = eText.Length;
                    int m = len / keyCnt;
                    int mm = len % keyCnt;
                    // Adds random characters until the length is a multiple of the key length and,
                    // with terminators, until there are at least as many segments as key
                    // characters. For a 5-character text and a 3-character key that is 6
                    // characters without terminators and 9 with them.
                    while (mm != 0 || (IncludeKeyTerminator && m < keyCnt))
                    {
                        eText += gen.GetRandomCharacters(1);
                        len = eText.Length;
                        m = len / keyCnt;
                        mm = len % keyCnt;
                    }
                    ArrayList eTextSegments = gen.Slice(eText, keyCnt);
                    // Each level applies the same permutation again, so decoding must invert it
                    // the same number of times.
                    for (int lev = 1; lev <= eLevel; lev++)
                    {
                        int current = -1;
                        for (int i = 0; i < eTextSegments.Count; i++)
                        {
                            ArrayList segment = gen.StringToArrayList(eTextSegments[i].ToString(), GenericLib.StringToArrayListSortTypes.NONE);
                            if (segment.Count == KeyIdx.Count)
                            {
                                string target = string.Empty;
                                for (int k = 0; k < segment.Count; k++)
                                {
                                    // Position k of the result takes the character at KeyIdx[k].
                                    // With order 2,3,1, the segment "xyz" becomes "yzx".
                                    int inx = gen.GetNumber(KeyIdx[k]) - 1;
                                    target += segment[inx].ToString();
                                }
                                if (!gen.IsEmpty(target))
                                {
                                    // Only the final level adds terminators, so earlier levels
                                    // still see segments of exactly the key length. Segment i
                                    // receives orgKey[KeyIdx[i mod key length] − 1].
                                    if (IncludeKeyTerminator && lev == eLevel)
                                    {
                                        current++;
                                        if (current >= KeyIdx.Count)
                                        {
                                            current = 0;
                                        }
                                        int inx = gen.GetNumber(KeyIdx[current]) - 1;
                                        target += orgKey[inx].ToString();
                                    }
                                    // The segment is replaced in place so that the next level
                                    // permutes the result of this one.
                                    eTextSegments.RemoveAt(i);
                                    eTextSegments.Insert(i, target);
                                }
                            }

                        }
                    }
                    if (eTextSegments.Count > 0)
                    {
                        rVal = gen.ArrayListToString(eTextSegments);
                    }

                }
                else if (gen.IsEmpty(rVal))
                {
                    gen.SetErrors(new Exception("Message cannot be empty for encryption"), "ApplyKeyPatternToText");
                }
                else if (KeyIdx.Count <= 0)
                {
                    gen.SetErrors(new Exception("Key cannot be empty for encryption"), "ApplyKeyPatternToText");
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "ApplyKeyPatternToText");
            }
            return rVal;
        }
        /// <summary>
        /// Builds "1" to KeyLength as strings and then swaps each index with one drawn from 1 to
        /// KeyLength − 1, since Random.Next excludes its upper bound; a new Random is created on
        /// each call.
        /// </summary>
        private ArrayList GetRandomArray(int KeyLength)
        {
            ArrayList Return = new ArrayList();
            try
            {
                for (int i = 0; i < KeyLength; i++)
                {
                    int tmp = i + 1;
                    Return.Add(tmp.ToString());
                }

                Random x = new Random();
                int Swap = -1;
                for (int i = 0; i < Return.Count; i++)
                {
                    Swap = x.Next(1, KeyLength);
                    string tmpstr = Return[i].ToString();
                    Return[i] = Return[Swap].ToString();
                    Return[Swap] = tmpstr;
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "GetRandomArray");
            }
            return Return;
        }
        /// <summary>
        /// Returns one-based key positions ordered by lowercase character code, found by insertion
        /// into a sorted list. For "dab" the codes 100, 97 and 98 give 2,3,1.
        /// </summary>
        private ArrayList AlphabetizedIndex(ArrayList aArrayList)
        {
            ArrayList Return = new ArrayList();
            try
            {
                ArrayList reTest = new ArrayList();
                if (aArrayList.Count > 0)
                {
                    for (int i = 0; i < aArrayList.Count; i++)
                    {
                        bool Swap = false;
                        // Lowercasing makes the order case-insensitive, so "B" and "b" sort
                        // together.
                        int istr = gen.ASC(aArrayList[i].ToString().ToLower());
                        if (Return.Count > 0)
                        {
                            for (int j = 0; j < Return.Count; j++)
                            {
                                int jstr = gen.GetNumber(reTest[j]);
                                // Inserting before the first strictly greater code keeps repeated
                                // characters in their key order, so "aa" gives 1,2.
                                if (jstr > istr)
                                {
                                    Return.Insert(j, i + 1);
                                    reTest.Insert(j, istr);
                                    Swap = true;
                                    break;
                                }
                            }
                            // A code not smaller than any stored one goes to the end.
                            if (!Swap)
                            {
                                Return.Add(i + 1);
                                reTest.Add(istr);
                            }

                        }
                        else
                        {
                            Return.Add(i + 1);
                            reTest.Add(istr);
                        }
                    }

                }
                else
                {
                    gen.SetErrors(new Exception("Cannot pass an empty ArrayList for sorting"), "AlphabetizedIndex");
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "AlphabetizedIndex");
            }
            return Return;
        }
        #endregion

        /// <summary>
        /// Uses "||" as the separator and no fixed width.
        /// </summary>
        public string SoftEncrypt(string SourceText)
        {
            return SoftEncrypt(SourceText, "||", false, 0);
        }
        /// <summary>
        /// Writes each character's gen.ASC value in decimal, optionally padded and cut to sizeTo
        /// digits, with the separator after every code, including the last. A sizeTo outside 3 to
        /// 10 becomes 3.
        /// </summary>
        public string SoftEncrypt(string SourceText, string SeparatorChar, bool sizeChars, int sizeTo)
        {
            string rVal = string.Empty;
            try
            {
                if (!gen.IsNumberInRange(sizeTo, 3, 10))
                {
                    sizeTo = 3;
                }
                if (!gen.IsEmpty(SourceText))
                {

                    bool useSep = !gen.IsEmpty(SeparatorChar);
                    for (int i = 0; i < SourceText.Length; i++)
                    {
                        string ch = SourceText.Substring(i, 1);
                        string ascii = gen.ASC(ch).ToString();
                        // Sizing keeps only the last sizeTo digits, so a code longer than sizeTo
                        // would lose its leading digits.
                        if (sizeChars)
                        {
                            ascii = gen.PadLeft(ascii, "0", sizeTo);
                            ascii = ascii.Substring(ascii.Length - sizeTo);
                        }
                        if (useSep)
                        {
                            ascii += SeparatorChar;
                        }
                        rVal += ascii;
                    }
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "SoftEncrypt");
            }
            return rVal;
        }
        /// <summary>
        /// Reverses SoftEncrypt by splitting on the separator when it appears, otherwise into fixed
        /// sizeTo-digit groups when IsSized is set. If neither applies, no codes are found and an
        /// empty string is returned.
        /// </summary>
        public string SoftDeEncrypt(string EncryptedSourceText, string SeparatorChar, bool IsSized, int sizeTo)
        {
            string rVal = gen.GetDefaultValue(EncryptedSourceText.Trim(), string.Empty);
            try
            {
                // The input must be numbers plus the separator characters, as checked by
                // gen.IsValidChars, or it is returned trimmed but undecoded.
                if (!(gen.IsEmpty(rVal) || gen.IsEmpty(gen.IsValidChars(rVal, GenericLib.ValidCharsType.NumbersPlus, SeparatorChar))))
                {
                    ArrayList asciiAry = new ArrayList();
                    if (!gen.IsNumberInRange(sizeTo, 3, 10))
                    {
                        sizeTo = 3;
                    }
                    if (!gen.IsEmpty(SeparatorChar) && gen.ExistIn(rVal, SeparatorChar))
                    {
                        asciiAry = gen.Split(rVal, SeparatorChar);
                    }
                    else if (IsSized)
                    {
                        asciiAry = gen.Split(rVal, sizeTo);
                    }

                    rVal = string.Empty;
                    foreach (string ascii in asciiAry)
                    {
                        int iAsc = gen.GetNumber(ascii);
                        // Each code outside 32 to 255 becomes a space, so the output keeps one
                        // character per code.
                        if (gen.IsNumberInRange(iAsc, 32, 255))
                        {
                            rVal += gen.CharToString(iAsc);
                        }
                        else
                        {
                            rVal += " ";
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "SoftDeEncrypt");
            }
            return rVal;
        }

    }
    /// <summary>
    /// Lists the public members of Transposition, including the encrypt, decrypt, block and
    /// soft-encoding calls and the settings and error properties they use.
    /// </summary>
    internal interface ITransposition
    {
        void Encrypt();
        string Encrypt(string Key, string eText, Transposition.EncodeTypes enType, Transposition.EncryptType eType, int EncryptionLevel);
        string Encrypt(string Key, string eText);
        string Encrypt(string eText);
        string DeEncrypt(string Key, string eText, Transposition.EncodeTypes enType, Transposition.EncryptType eType, int EncryptionLevel);
        string EncryptBlock();
        string DeEncryptBlock(string eBlock);

        bool HasErrors { get; }
        string ErrorMessage { get; }
        string ErrorLog { set; }

        Transposition.EncryptType EncryptionType { get; set; }
        int EncryptionLevel { get; set; }
        string Key { set; }
        string KeyOut { get; }
        string EncryptedText { get; set; }
        string DeEncryptedText { get; set; }
        Transposition.EncodeTypes EncodeType { get; set; }

        void ResetErrors();

        string SoftEncrypt(string SourceText);
        string SoftEncrypt(string SourceText, string SeparatorChar, bool sizeChars, int sizeTo);
        string SoftDeEncrypt(string EncryptedSourceText, string SeparatorChar, bool IsSized, int sizeTo);
    }
}
