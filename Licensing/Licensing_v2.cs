#define TRACE

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

internal static class StringTable {
    private static BinaryReader reader;
    private static byte[] sharedKey;
    private static short keyLength;
    private static int checkState;
    private static byte[] publicKeyToken;
    private static int seed;
    private static readonly Dictionary<int,string> cache = new Dictionary<int,string>(236);

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string GetString(int id) {
        lock(cache) {
            string text;
            int seedValue;
            int offset;
            int header;
            byte[] key;

            while(true) {
                if(cache.TryGetValue(id,out text))
                    return text;

                if(reader == null) {
                    Assembly assembly = Assembly.GetExecutingAssembly();
                    checkState = 1610370;
                    Stream stream = assembly.GetManifestResourceStream("\u2006\u2001\u2005\u2005\u2000\u200B\u2003\u200A\u2000\u2008\u2001\u200B\u2002\u2005");
                    int depth = 1;
                    StackTrace trace = new StackTrace(depth,false);
                    checkState ^= 6470 | depth;
                    depth--;
                    StackFrame frame = trace.GetFrame(depth);
                    MethodBase method = frame == null ? null : frame.GetMethod();
                    checkState ^= depth + 128;
                    Type callerType = method == null ? null : method.DeclaringType;
                    if(frame == null)
                        checkState ^= 219315;
                    bool suspicious = callerType == typeof(RuntimeMethodHandle);
                    checkState ^= 160;
                    if(!suspicious) {
                        suspicious = callerType == null;
                        if(suspicious)
                            checkState ^= 219283;
                    }
                    if(suspicious == (trace != null))
                        checkState ^= 32;
                    checkState ^= 6502 | depth + 1;

                    reader = new BinaryReader(stream);
                    short length = (short)(reader.ReadInt16() ^ -18532);
                    if(length == 0)
                        keyLength = (short)(reader.ReadInt16() ^ 8914);
                    else
                        sharedKey = reader.ReadBytes(length);

                    AssemblyName name;
                    try {
                        name = assembly.GetName();
                    }
                    catch {
                        name = new AssemblyName(assembly.FullName);
                    }

                    publicKeyToken = name.GetPublicKeyToken();
                    if(publicKeyToken != null && publicKeyToken.Length == 0)
                        publicKeyToken = null;

                    seedValue = -1811791426;
                    long fingerprint = Fingerprint.ComputeKey();
                    seedValue ^= (int)(uint)fingerprint;
                    seedValue ^= -1327837311;
                    seed = seedValue;
                    checkState = (checkState & 268435314) ^ 6788;
                }
                else
                    seedValue = seed;

                // The resource position for an entry is the id XOR-ed with a fixed mask and the
                // per-process seed, so ids are only meaningful together with the seed derived from
                // Fingerprint.ComputeKey.
                offset = id ^ 991263561 ^ seedValue;
                reader.BaseStream.Position = offset;

                if(sharedKey != null)
                    key = sharedKey;
                else {
                    short length;
                    if(keyLength == -1)
                        length = (short)(reader.ReadInt16() ^ -6950 ^ offset);
                    else
                        length = keyLength;

                    if(length == 0)
                        key = null;
                    else {
                        key = reader.ReadBytes(length);
                        for(int n = 0;n != key.Length;n++)
                            key[n] ^= (byte)(seed >> ((n & 3) << 3));
                    }
                }

                // A decoded header of -2 marks a redirect entry. The next four bytes give another
                // id, and the loop starts over with it, checking the cache again first.
                header = reader.ReadInt32() ^ offset ^ 80400179 ^ seedValue;
                if(header != -2)
                    break;

                byte[] redirect = reader.ReadBytes(4);
                id = 80400179 ^ seedValue;
                // The redirect bytes are read in the order 1, 2, 0, 3 from most to least
                // significant, not in plain little-endian order, and the result is combined with
                // the negated mask.
                id = (redirect[2] | redirect[3] << 16 | redirect[0] << 8 | redirect[1] << 24) ^ -id;
            }

            // The top three header bits are flags: bit 31 means one byte per character, bit 30
            // means compressed, and bit 29 means do not cache. The low 29 bits are the stored byte
            // count.
            bool isAnsi = (header & int.MinValue) != 0;
            bool isCompressed = (header & 0x40000000) != 0;
            bool noCache = (header & 0x20000000) != 0;
            header &= 0x1FFFFFFF;

            // DecryptPayload indexes key[0], key[1] and key[2], so this step needs a key of at
            // least three bytes. A null key, which occurs when the stored length is zero, would
            // fail here.
            byte[] data = ByteCipher.DecryptPayload(key,reader.ReadBytes(header));
            // The token mask is applied only when token presence and the check state disagree.
            // With a token present, each payload byte is XOR-ed with a token byte rotated left by
            // three bits, cycling through token bytes 0 to 7.
            if((publicKeyToken != null) != (checkState != 1607814)) {
                for(int n = 0;n < header;n++) {
                    byte tokenByte = publicKeyToken[n & 7];
                    tokenByte = (byte)(tokenByte << 3 | tokenByte >> 5);
                    data[n] = (byte)(data[n] ^ tokenByte);
                }
            }

            int state = checkState - 12;
            byte[] plain;
            int plainLength;
            if(!isCompressed) {
                plain = data;
                plainLength = header;
            }
            else {
                // A compressed payload starts with a four-byte plain length, with bytes read in
                // the order 1, 0, 3, 2 from most to least significant. The compressed stream
                // therefore begins at index 4.
                plainLength = data[2] | data[0] << 16 | data[3] << 8 | data[1] << 24;
                plain = new byte[plainLength];
                Decompress(data,4,plain);
            }

            // One-byte characters are used only when the check state still holds its expected
            // value. Otherwise the bytes are decoded as UTF-16LE, which gives different text for
            // the same bytes.
            if(isAnsi && state == 1607802) {
                char[] chars = new char[plainLength];
                for(int n = 0;n < plainLength;n++)
                    chars[n] = (char)plain[n];
                text = new string(chars);
            }
            else
                text = Encoding.Unicode.GetString(plain,0,plain.Length);

            // When the check state differs from its expected value, the result is replaced by a
            // hex number derived from the id and the header instead of the stored text.
            state += (127 + (state & 3)) << 5;
            if(state != 1611930)
                text = ((id + header) ^ 936568 ^ (state & 1293)).ToString("X");

            // Entries flagged as no-cache are decoded again on every call. Cached strings are
            // interned, so equal texts share one instance.
            if(!noCache) {
                text = string.Intern(text);
                cache.Add(id,text);
                // After 236 cached entries, the same number as the dictionary's initial capacity,
                // the resource stream is closed and the keys are dropped. Any later cache miss
                // reopens the stream and derives the seed again.
                if(cache.Count == 236) {
                    reader.Close();
                    reader = null;
                    publicKeyToken = null;
                    sharedKey = null;
                }
            }
            return text;
        }
    }

    /// <summary>
    /// This is a small LZ-style decoder. Each flag byte governs eight items, read from bit 0
    /// upward. A set bit means a two-byte back reference and a clear bit means one literal byte.
    /// </summary>
    private static void Decompress(byte[] source,int index,byte[] target) {
        int written = 0;
        int flags = 0;
        int mask = 128;
        int length = target.Length;

        while(written < length) {
            // The mask starts at 128, so the first shift yields 256 and forces a flag byte to be
            // read before any item is decoded.
            mask <<= 1;
            if(mask == 256) {
                mask = 1;
                flags = source[index++];
            }

            if((flags & mask) != 0) {
                // For a back reference, the top six bits of the first byte give the length minus
                // 3, so lengths run from 3 to 66. The low two bits and the second byte give a
                // 10-bit distance of 0 to 1023. For example, bytes 0x08 and 0x05 copy 5 bytes from
                // 5 positions back.
                int count = (source[index] >> 2) + 3;
                int distance = (source[index] << 8 | source[index + 1]) & 1023;
                index += 2;
                int from = written - distance;
                // A distance that reaches before the start of the output ends decoding early, and
                // the rest of the target stays zero.
                if(from < 0)
                    return;
                // The copy runs byte by byte, so a distance shorter than the length repeats recent
                // output. A distance of 1 fills with the last byte.
                while(--count >= 0 && written < length)
                    target[written++] = target[from++];
            }
            else
                target[written++] = source[index++];
        }
    }
}

/// <summary>
/// These contract helpers either throw typed exceptions or, in trace mode, report through
/// Trace.Assert and carry on. The Conditional attributes remove calls entirely unless a matching
/// DBC_ symbol is defined where the call is compiled.
/// </summary>
internal sealed class Contracts {
    private static bool traceMode;

    private Contracts() {
    }

    static Contracts() {
    }

    internal static void RequireTrue(bool condition,string message) {

        // Exceptions are the default because traceMode starts false. SetTraceMode(true) switches
        // every helper to Trace.Assert instead.
        if(UseExceptions()) {
            if(!condition)
                throw new PreconditionException(message);
        }
        else
            Trace.Assert(condition,StringTable.GetString(46119123) + message);
    }

    internal static void RequireTrueWithCause(bool condition,string message,Exception inner) {

        if(UseExceptions()) {
            if(!condition)
                throw new PreconditionException(message,inner);
        }
        else
            Trace.Assert(condition,StringTable.GetString(46119123) + message);
    }

    internal static void RequireTrueDefault(bool condition) {

        if(UseExceptions()) {
            if(!condition)
                throw new PreconditionException(StringTable.GetString(46119160));
        }
        else
            Trace.Assert(condition,StringTable.GetString(46119160));
    }

    internal static void RequireNotNullOrEmpty(string value) {
        bool condition = value == null || value.Length == 0;
        if(UseExceptions()) {
            if(condition)
                throw new PreconditionException(StringTable.GetString(46119160));
        }
        else
            Trace.Assert(!condition,StringTable.GetString(46119160));
    }

    /// <summary>
    /// In exception mode the thrown message carries one prefix, while the trace branch adds a
    /// second prefix on top of it.
    /// </summary>
    public static void RequireNamed(string value,string message) {
        bool condition = value == null || value.Length == 0;
        message = StringTable.GetString(46119139) + message;
        if(UseExceptions()) {
            if(condition)
                throw new PreconditionException(message);
        }
        else
            Trace.Assert(!condition,StringTable.GetString(46118916) + message);
    }

    [Conditional("DBC_CHECK_INVARIANT")]
    [Conditional("DBC_CHECK_ALL")]
    [Conditional("DBC_CHECK_POSTCONDITION")]
    internal static void EnsureTrue(bool condition,string message) {

        if(UseExceptions()) {
            if(!condition)
                throw new PostconditionException(message);
        }
        else
            Trace.Assert(condition,StringTable.GetString(46118952) + message);
    }

    [Conditional("DBC_CHECK_ALL")]
    [Conditional("DBC_CHECK_INVARIANT")]
    [Conditional("DBC_CHECK_POSTCONDITION")]
    internal static void EnsureTrueWithCause(bool condition,string message,Exception inner) {

        if(UseExceptions()) {
            if(!condition)
                throw new PostconditionException(message,inner);
        }
        else
            Trace.Assert(condition,StringTable.GetString(46118952) + message);
    }

    /// <summary>
    /// This helper has no Conditional attribute, unlike EnsureTrue, so its calls are always
    /// compiled in.
    /// </summary>
    internal static void EnsureTrueDefault(bool condition) {

        if(UseExceptions()) {
            if(!condition)
                throw new PostconditionException(StringTable.GetString(46119006));
        }
        else
            Trace.Assert(condition,StringTable.GetString(46119006));
    }

    [Conditional("DBC_CHECK_ALL")]
    [Conditional("DBC_CHECK_INVARIANT")]
    internal static void CheckInvariant(bool condition,string message) {

        if(UseExceptions()) {
            if(!condition)
                throw new InvariantException(message);
        }
        else
            Trace.Assert(condition,StringTable.GetString(46119034) + message);
    }

    [Conditional("DBC_CHECK_ALL")]
    [Conditional("DBC_CHECK_INVARIANT")]
    internal static void CheckInvariantWithCause(bool condition,string message,Exception inner) {

        if(UseExceptions()) {
            if(!condition)
                throw new InvariantException(message,inner);
        }
        else
            Trace.Assert(condition,StringTable.GetString(46119034) + message);
    }

    [Conditional("DBC_CHECK_ALL")]
    [Conditional("DBC_CHECK_INVARIANT")]
    internal static void CheckInvariantDefault(bool condition) {

        if(UseExceptions()) {
            if(!condition)
                throw new InvariantException(StringTable.GetString(46119020));
        }
        else
            Trace.Assert(condition,StringTable.GetString(46119020));
    }

    internal static void AssertGeneral(bool condition,string message) {

        if(UseExceptions()) {
            if(!condition)
                throw new GeneralContractException(message);
        }
        else
            Trace.Assert(condition,StringTable.GetString(46119828) + message);
    }

    internal static void AssertGeneralWithCause(bool condition,string message,Exception inner) {

        if(UseExceptions()) {
            if(!condition)
                throw new GeneralContractException(message,inner);
        }
        else
            Trace.Assert(condition,StringTable.GetString(46119828) + message);
    }

    internal static void AssertGeneralDefault(bool condition) {

        if(UseExceptions()) {
            if(!condition)
                throw new GeneralContractException(StringTable.GetString(46119814));
        }
        else
            Trace.Assert(condition,StringTable.GetString(46119814));
    }

    internal static bool IsTraceMode() {
        return traceMode;
    }

    internal static void SetTraceMode(bool condition) {
        traceMode = condition;
    }

    private static bool UseExceptions() {
        return !traceMode;
    }

    /// <summary>
    /// The Assert* helpers always go through Trace.Assert and ignore traceMode.
    /// </summary>
    [Conditional("DBC_CHECK_INVARIANT")]
    [Conditional("DBC_CHECK_POSTCONDITION")]
    [Conditional("DBC_CHECK_PRECONDITION")]
    [Conditional("DBC_CHECK_ALL")]
    internal static void AssertPrecondition(bool condition,string message) {
        Trace.Assert(condition,StringTable.GetString(46119123) + message);
    }

    [Conditional("DBC_CHECK_POSTCONDITION")]
    [Conditional("DBC_CHECK_ALL")]
    [Conditional("DBC_CHECK_INVARIANT")]
    [Conditional("DBC_CHECK_PRECONDITION")]
    internal static void AssertPreconditionDefault(bool condition) {
        Trace.Assert(condition,StringTable.GetString(46119160));
    }

    [Conditional("DBC_CHECK_INVARIANT")]
    [Conditional("DBC_CHECK_POSTCONDITION")]
    [Conditional("DBC_CHECK_ALL")]
    internal static void AssertPostcondition(bool condition,string message) {
        Trace.Assert(condition,StringTable.GetString(46118952) + message);
    }

    [Conditional("DBC_CHECK_INVARIANT")]
    [Conditional("DBC_CHECK_ALL")]
    [Conditional("DBC_CHECK_POSTCONDITION")]
    internal static void AssertPostconditionDefault(bool condition) {
        Trace.Assert(condition,StringTable.GetString(46119006));
    }

    [Conditional("DBC_CHECK_INVARIANT")]
    [Conditional("DBC_CHECK_ALL")]
    internal static void AssertInvariant(bool condition,string message) {
        Trace.Assert(condition,StringTable.GetString(46119034) + message);
    }

    [Conditional("DBC_CHECK_ALL")]
    [Conditional("DBC_CHECK_INVARIANT")]
    internal static void AssertInvariantDefault(bool condition) {
        Trace.Assert(condition,StringTable.GetString(46119020));
    }

    [Conditional("DBC_CHECK_ALL")]
    internal static void AssertAll(bool condition,string message) {
        Trace.Assert(condition,StringTable.GetString(46119828) + message);
    }

    [Conditional("DBC_CHECK_ALL")]
    internal static void AssertAllDefault(bool condition) {
        Trace.Assert(condition,StringTable.GetString(46119814));
    }

}

/// <summary>
/// The key is derived from assembly identity and type metadata tokens. Renaming, re-signing or
/// reordering types therefore changes the key, and with it every string offset in StringTable.
/// </summary>
internal static class Fingerprint {
    private static TeaCipher cipher = new TeaCipher();

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static long ComputeKey() {
        // Calls from another assembly, or through a frame that fails CheckCallerFrame, get a fixed
        // value instead of the real key. StringTable then computes offsets from that value.
        if(Assembly.GetCallingAssembly() != typeof(Fingerprint).Assembly || !IsTrustedCaller())
            return 5038234971328056794L;
        long key;

        lock(cipher) {
            // The cached key is stored encrypted in the cipher. A decrypted value of 0 means it
            // has not been computed yet, because the constructor encrypts 0.
            key = cipher.Decrypt();

            if(key == 0L) {
                Assembly assembly = Assembly.GetExecutingAssembly();
                List<byte> bytes = new List<byte>();
                AssemblyName name;

                try {
                    name = assembly.GetName();
                }
                catch {
                    name = new AssemblyName(assembly.FullName);
                }

                var token = name.GetPublicKeyToken();
                if(token != null && token.Length == 0)
                    token = null;
                if(token != null)
                    bytes.AddRange(token);
                bytes.AddRange(Encoding.Unicode.GetBytes(name.Name));
                int typeToken = GetToken(typeof(Fingerprint));
                int seed = SeedMixerB.GetSeedB();

                // Type-token and seed bytes are interleaved in a fixed order. Changing the order
                // changes the hash.
                bytes.Add((byte)(typeToken >> 24));
                bytes.Add((byte)(seed >> 16));
                bytes.Add((byte)(typeToken >> 8));
                bytes.Add((byte)seed);
                bytes.Add((byte)(typeToken >> 16));
                bytes.Add((byte)(seed >> 8));
                bytes.Add((byte)typeToken);
                bytes.Add((byte)(seed >> 24));

                int count = bytes.Count;
                ulong hash = 0;
                for(int n = 0;n != count;n++) {
                    hash += bytes[n];
                    hash += hash << 20;
                    hash ^= hash >> 12;
                    // Each byte in the list is zeroed right after it is hashed.
                    bytes[n] = 0;
                }

                // The final avalanche steps and the XOR with the constant must stay paired with
                // the per-byte loop above, or the key changes.
                hash += hash << 6;
                hash ^= hash >> 22;
                hash += hash << 30;
                key = (long)hash;

                key ^= 2861356270710762363L;

                cipher.Encrypt(key);
            }
        }
        return key;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool IsTrustedCaller() {
        if(!CheckCallerFrame())
            return false;
        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool CheckCallerFrame() {
        StackTrace trace = new StackTrace();
        // Frame 3 is the caller of the method that called IsTrustedCaller, counting this method,
        // IsTrustedCaller and that method. Extra wrapper frames, or inlining, would shift this
        // index. This is why NoInlining is applied throughout.
        StackFrame frame = trace.GetFrame(3);
        MethodBase method = frame == null ? null : frame.GetMethod();
        Type type = method == null ? null : method.DeclaringType;
        if(type == typeof(RuntimeMethodHandle))
            return false;
        if(type == null)
            return false;
        if(type.Assembly != typeof(Fingerprint).Assembly)
            return false;
        return true;
    }

    private static int GetToken(Type type) {
        return type.MetadataToken;
    }

    private sealed class SeedMixerA {
        public SeedMixerA() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSeedA() {
            if(Assembly.GetCallingAssembly() != typeof(SeedMixerA).Assembly || !Fingerprint.IsTrustedCaller())
                return 1106695601;
            // Each seed method calls others within the class, forming a chain A to C to D and E to
            // F. All the links must run in this assembly, or a fixed fallback value enters the
            // mix.
            return Mixer.Combine(GetToken(typeof(SeedMixerA)),Mixer.Fold(Mixer.Scramble(GetToken(typeof(SeedMixerC)),GetToken(typeof(SeedMixerB))),Mixer.Fold(GetToken(typeof(SeedMixerD)) ^ 475941978,SeedMixerC.GetSeedC())));
        }
    }

    private static class Mixer {
        internal static int Combine(int left,int right) {
            // Addition binds tighter than XOR, so this computes left XOR (right + constant). The
            // same precedence applies in Scramble and Fold.
            return unchecked(left ^ right + 544051937);
        }

        internal static int Scramble(int left,int right) {
            return unchecked(left + 467622307 ^ right + 1359083827);
        }

        internal static int Fold(int left,int right) {
            return unchecked(left ^ (right + 2015983358 ^ left - right));
        }
    }

    private sealed class SeedMixerB {
        public SeedMixerB() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSeedB() {
            if(Assembly.GetCallingAssembly() != typeof(SeedMixerB).Assembly || !Fingerprint.IsTrustedCaller())
                return -1509110933;
            return Mixer.Fold(Mixer.Scramble(GetToken(typeof(SeedMixerE)),Mixer.Fold(GetToken(typeof(SeedMixerB)),GetToken(typeof(SeedMixerC)))),SeedMixerA.GetSeedA());
        }
    }

    /// <summary>
    /// TEA with 32 rounds keeps a 64-bit value in two ints. Decrypt starts from sum = 32 × delta
    /// (0xC6EF3720) and undoes Encrypt, so both must use the same key words.
    /// </summary>
    private sealed class TeaCipher {
        private int low;
        private int high;

        internal TeaCipher() {
            Encrypt(0L);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal long Decrypt() {
            if(Assembly.GetCallingAssembly() != typeof(TeaCipher).Assembly)
                return 2918384L;
            if(!Fingerprint.IsTrustedCaller())
                return 2918384L;

            int[] k = new int[4];
            k[3] = -1032363752;
            k[1] = 226438364;
            k[2] = 443413333;
            k[0] = 1836449580;
            int y = low;
            int z = high;
            const int delta = unchecked((int)0x9E3779B9);
            int sum = unchecked((int)0xC6EF3720);
            int n;

            for(n = 0;n != 32;n++) {
                // In these rounds XOR binds looser than +, so each update is (shift mix + y) XOR
                // (sum + key word).
                z -= ((y << 4) ^ (y >> 5)) + y ^ sum + k[(sum >> 11) & 3];
                sum -= delta;
                y -= ((z << 4) ^ (z >> 5)) + z ^ sum + k[sum & 3];
            }

            for(n = 0;n != 4;n++)
                k[n] = 0;

            // The value is reassembled with z as the high half and y as the low half, matching how
            // Encrypt split it.
            ulong t = ((ulong)z << 32) | (uint)y;
            return (long)t;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Encrypt(long value) {
            if(Assembly.GetCallingAssembly() != typeof(TeaCipher).Assembly)
                return;
            if(!Fingerprint.IsTrustedCaller())
                return;

            int[] k = new int[4];
            k[1] = 226438364;
            k[0] = 1836449580;
            k[2] = 443413333;
            k[3] = -1032363752;
            const int delta = unchecked((int)0x9E3779B9);
            int y = (int)value;
            int z = (int)(value >> 32);
            int sum = 0;

            for(int n = 0;n != 32;n++) {
                y += ((z << 4) ^ (z >> 5)) + z ^ sum + k[sum & 3];
                sum += delta;
                z += ((y << 4) ^ (y >> 5)) + y ^ sum + k[(sum >> 11) & 3];
            }

            for(int n = 0;n != 4;n++)
                k[n] = 0;

            low = y;
            high = z;
        }
    }

    private sealed class SeedMixerC {
        public SeedMixerC() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSeedC() {
            if(Assembly.GetCallingAssembly() != typeof(SeedMixerC).Assembly || !Fingerprint.IsTrustedCaller())
                return -56237163;
            return Mixer.Scramble(Mixer.Scramble(SeedMixerD.GetSeedD(),Mixer.Combine(GetToken(typeof(SeedMixerC)),SeedMixerE.GetSeedE())),GetToken(typeof(SeedMixerA)));
        }
    }

    private sealed class SeedMixerD {
        public SeedMixerD() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSeedD() {
            if(Assembly.GetCallingAssembly() != typeof(SeedMixerD).Assembly || !Fingerprint.IsTrustedCaller())
                return 1294352278;
            return Mixer.Fold(Mixer.Combine(SeedMixerE.GetSeedE() ^ 527758446,GetToken(typeof(SeedMixerF))),Mixer.Scramble(GetToken(typeof(SeedMixerB)) ^ GetToken(typeof(SeedMixerA)),-450062986));
        }
    }

    private sealed class SeedMixerE {
        public SeedMixerE() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSeedE() {
            if(Assembly.GetCallingAssembly() != typeof(SeedMixerE).Assembly || !Fingerprint.IsTrustedCaller())
                return -82806859;
            return Mixer.Combine(GetToken(typeof(SeedMixerD)),GetToken(typeof(SeedMixerF)) ^ Mixer.Scramble(GetToken(typeof(SeedMixerE)),Mixer.Fold(GetToken(typeof(SeedMixerA)),SeedMixerF.GetSeedF())));
        }
    }

    private sealed class SeedMixerF {
        public SeedMixerF() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSeedF() {
            if(Assembly.GetCallingAssembly() != typeof(SeedMixerF).Assembly || !Fingerprint.IsTrustedCaller())
                return 402344241;
            return Mixer.Fold(GetToken(typeof(SeedMixerF)),Mixer.Combine(GetToken(typeof(SeedMixerB)),Mixer.Scramble(GetToken(typeof(SeedMixerE)),Mixer.Fold(GetToken(typeof(SeedMixerD)),Mixer.Combine(GetToken(typeof(SeedMixerC)),GetToken(typeof(SeedMixerA)))))));
        }
    }
}

internal static class ByteCipher {
    public static byte[] DecryptPayload(byte[] key,byte[] data) {
        // key[1] is used as a constant XOR byte. The generator seed comes from key[0], key[2] and
        // the payload length.
        byte sum = key[1];
        int vOffset = data.Length;
        byte keySeed = (byte)(vOffset + 11 ^ sum + 7);
        uint drand = (uint)(key[0] | (key[2] << 8)) + ((uint)keySeed << 3);
        ushort i = 0;

        for(int n = 0;n < vOffset;n++) {
            if((n & 0x1) == 0) {
                // The generator is the common linear congruential one (×214013 + 2531011). It
                // advances once per two bytes, and each step supplies the low byte of its upper
                // half for the even index and the next byte for the odd index.
                drand = unchecked(drand * 214013 + 2531011);
                i = (ushort)(drand >> 16);
            }

            byte nextSeed = (byte)i;
            i >>= 8;
            byte T = data[n];

            data[n] = (byte)(T ^ sum ^ (keySeed + 3) ^ nextSeed);

            // The chaining uses the encrypted input byte, so decryption works in place without
            // keeping the plain bytes.
            keySeed = T;
        }
        return data;
    }
}

internal sealed class HardwareIds {
    public HardwareIds() {
    }

    internal static string GetProcessorId() {
        string result = String.Empty;
        try {
            ManagementClass managementClass = new ManagementClass(StringTable.GetString(46119452));
            ManagementObjectCollection instances = managementClass.GetInstances();
            // The values from every processor instance are joined with no separator. Any WMI
            // failure gives an empty or partial string instead of an exception.
            foreach(ManagementObject instance in instances)
                result += instance.GetPropertyValue(StringTable.GetString(46119426)).ToString();
        }
        catch(Exception) { }
        return result;
    }

    internal static string GetDiskSerial() {
        string result = String.Empty;
        try {
            string commonFiles = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles);
            string drive = null;
            string[] drives = Directory.GetLogicalDrives();
            foreach(string candidate in drives) {
                // The drive is the first logical drive whose root appears inside the common
                // program files path. If none matches, the contract assertion fires in exception
                // mode, is caught below, and the result is empty.
                if(commonFiles.Contains(candidate)) {
                    drive = candidate;
                    break;
                }
            }
            Contracts.AssertGeneralDefault(drive != null);
            drive = drive.Replace(StringTable.GetString(46114902),String.Empty);
            ManagementObject disk = new ManagementObject(StringTable.GetString(46119476) + drive + StringTable.GetString(46119511));
            disk.Get();
            result = disk[StringTable.GetString(46119503)].ToString();
        }
        catch(Exception) { }
        return result;
    }

    internal static string GetAdapterMacAddress() {
        string result = String.Empty;
        try {
            ManagementClass managementClass = new ManagementClass(StringTable.GetString(46119528));
            ManagementObjectCollection instances = managementClass.GetInstances();
            foreach(ManagementObject instance in instances) {
                // Only the first adapter whose flag property is true is used. If none qualifies,
                // the result stays empty.
                if((bool)instance[StringTable.GetString(46118272)])
                {
                    result = instance[StringTable.GetString(46118320)].ToString();
                    break;
                }
            }
            result = result.Replace(StringTable.GetString(46118305),String.Empty);
        }
        catch(Exception) { }
        return result;
    }
}

internal static class SystemInfo {
    internal static string GetOperatingSystemId() {
        string result = String.Empty;
        try {
            var RKLocalMachine = Registry.LocalMachine.OpenSubKey(StringTable.GetString(46119732));
            // If the subkey is missing, GetRegistryValue's contract throws in exception mode and
            // this catch swallows it. The platform name is still appended.
            result += GetRegistryValue(RKLocalMachine,StringTable.GetString(46119748));
        }
        catch(Exception) { }
        result += Environment.OSVersion.Platform.ToString();
        return result;
    }

    internal static string GetOsVersionString() {
        return Environment.OSVersion.VersionString;
    }

    internal static string GetComputerName() {
        return SystemInformation.ComputerName;
    }

    internal static string GetRegistryMachineIds() {
        string result = String.Empty;
        try {
            var RKLocalMachine = Registry.LocalMachine.OpenSubKey(StringTable.GetString(46119796));
            // The three values are appended in this order with no separators. Reordering them
            // changes the combined identifier.
            result += GetRegistryValue(RKLocalMachine,StringTable.GetString(46119609));
            result += GetRegistryValue(RKLocalMachine,StringTable.GetString(46119587));
            result += GetRegistryValue(RKLocalMachine,StringTable.GetString(46119636));
        }
        catch(Exception) { }
        return result;
    }

    internal static string[] GetMacAddresses() {
        List<string> addresses = new List<string>();
        string[] result;
        NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
        for(var n = 0;n < interfaces.Length;n++) {
            PhysicalAddress address = interfaces[n].GetPhysicalAddress();
            // Interfaces with an empty physical address, such as loopback, are skipped.
            if(address.ToString().Trim() != String.Empty)
                addresses.Add(address.ToString());
        }
        result = new string[addresses.Count];
        addresses.CopyTo(result);
        return result;
    }

    private static string GetRegistryValue(RegistryKey key,string valueName) {
        Contracts.RequireTrueDefault(key != null);
        Contracts.RequireTrueDefault(valueName != null);
        Contracts.RequireTrueDefault((valueName.Length > 0));
        string value = String.Empty;
        try {
            // A missing value makes GetValue return null, and the resulting exception is
            // swallowed, leaving an empty string.
            value = key.GetValue(valueName).ToString();
        }
        catch { }
        return value;
    }
}

namespace Ixrorio.Licensing {
    public class ActivationServer:localhost.CrmHub {
        public ActivationServer() { }

        protected override WebRequest GetWebRequest(Uri uri) {
            HttpWebRequest request = (HttpWebRequest)base.GetWebRequest(uri);
            // Keep-alive and Expect: 100-continue are turned off, and credentials are sent with
            // the first request rather than after an authentication challenge.
            request.KeepAlive = false;
            request.ServicePoint.Expect100Continue = false;
            request.Credentials = new NetworkCredential(StringTable.GetString(46115139),StringTable.GetString(46115176));
            request.PreAuthenticate = true;
            return request;
        }
    }
}
