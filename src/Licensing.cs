/// <summary>
/// Produces a 64-bit value from the executing assembly's public key token and simple name and from
/// metadata tokens of its nested helper types, and caches it in a TeaCipher that keeps it only in
/// encrypted form. GetAssemblyHash and the cipher's block methods act only when the calling
/// assembly is this one and a stack check on the caller passes. Otherwise they return 0, return a
/// fixed value or do nothing. The nested helpers call one another to fold metadata tokens through
/// the three Mixer functions, so the value depends only on the assembly's identity and metadata.
/// The cache is read and written under a lock on the cipher.
/// </summary>
internal static class Licensing
{
  
  /// <summary>
  /// The constructor encrypts 0. When that store succeeds, the first DecryptBlock returns 0, which
  /// makes GetAssemblyHash compute the value.
  /// </summary>
  private static TeaCipher cipher = new TeaCipher();

  /// <summary>
  /// NoInlining keeps each method as its own stack frame. GetCallingAssembly and the fixed frame
  /// index in CheckCallingFrame depend on those frames.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static long GetAssemblyHash() {
    // Callers from another assembly, or callers that fail the frame check, get 0 and never reach
    // the cache.
    if (System.Reflection.Assembly.GetCallingAssembly() != typeof(Licensing).Assembly || !IsCallerTrusted()) {
      return 0;
    }
    long hash;
    lock (cipher) {
      hash = cipher.DecryptBlock();
      // A decrypted 0 means nothing is cached. If the computed value happens to be 0, it is
      // computed again on every call.
      if (hash == 0) {
        System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
        System.Collections.Generic.List<byte> bytes = new System.Collections.Generic.List<byte>();
        System.Reflection.AssemblyName name;
        // GetName can throw, so the name is then rebuilt from FullName instead.
        try {
          name = assembly.GetName();
        } catch {
          name = new System.Reflection.AssemblyName(assembly.FullName);
        }
        byte[] token = name.GetPublicKeyToken();
        // An empty token is treated as absent, so an unsigned assembly contributes no token bytes.
        if (token != null && token.Length == 0) {
          token = null;
        }
        if (token != null) {
          bytes.AddRange(token);
        }
        // Encoding.Unicode gives the UTF-16 little-endian bytes of the simple name.
        bytes.AddRange(System.Text.Encoding.Unicode.GetBytes(name.Name));
        int typeToken;
        int typeHash;
        typeToken = GetMetadataToken(typeof(Licensing));
        typeHash = TypeHasher.ComputeTypeHash();
        // The eight bytes interleave the type token and the type hash in a fixed order. Changing
        // the order changes the result.
        bytes.Add((byte)(typeToken >> 24));
        bytes.Add((byte)(typeHash >> 16));
        bytes.Add((byte)(typeToken >> 8));
        bytes.Add((byte)typeHash);
        bytes.Add((byte)(typeToken >> 16));
        bytes.Add((byte)(typeHash >> 8));
        bytes.Add((byte)typeToken);
        bytes.Add((byte)(typeHash >> 24));
        int count;
        count = bytes.Count;
        ulong accumulator;
        accumulator = 0uL;
        int i;
        // Each byte is added and mixed with shifts of 20 and 12, then cleared in the list once it
        // has been used.
        for (i = 0; i != count; i++) {
          accumulator += bytes[i];
          accumulator += accumulator << 20;
          accumulator ^= accumulator >> 12;
          bytes[i] = (byte)0;
        }
        // The final shifts of 6, 22 and 30 spread the last bytes' influence across all 64 bits.
        accumulator += accumulator << 6;
        accumulator ^= accumulator >> 22;
        accumulator += accumulator << 30;
        hash = (long)accumulator;
        // The mixed value is XORed with a fixed constant and then stored encrypted for later
        // calls.
        hash ^= -4235623299111880862L;
        cipher.EncryptBlock(hash);
      }
    }
    return hash;
  }
  [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  static bool IsCallerTrusted() {
    if (!CheckCallingFrame()) {
      return false;
    }
    return true;
  }
  [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  static bool CheckCallingFrame() {
    System.Diagnostics.StackTrace trace = new System.Diagnostics.StackTrace();
    // Frame 0 is this method, 1 is IsCallerTrusted and 2 is the method that called it, so frame 3
    // is that method's own caller.
    System.Diagnostics.StackFrame frame = trace.GetFrame(3);
    System.Reflection.MethodBase method = frame == null ? null : frame.GetMethod();
    System.Type declaringType = method == null ? null : method.DeclaringType;
    // Fails when frame 3 belongs to RuntimeMethodHandle, when no declaring type is found, or when
    // the caller's type lives in another assembly.
    if (declaringType == typeof(System.RuntimeMethodHandle)) {
      return false;
    }
    if (declaringType == null) {
      return false;
    }
    if (declaringType.Assembly != typeof(Licensing).Assembly) {
      return false;
    }
    return true;
  }
  static int GetMetadataToken(System.Type type) {
    return type.MetadataToken;
  }
  private static class Mixer
  {
    
    // Methods
    internal static int MixFirst(int left, int right) {
      return left ^ (right + 1760236869);
    }
    
    internal static int MixSecond(int left, int right) {
      return (left - 181308596) ^ (right + 210255902);
    }
    
    internal static int MixThird(int left, int right) {
      return left ^ (right - 498618577 ^ left - right);
    }
    
  }
  private sealed class SeedBuilder
  {
    
    public SeedBuilder() {
    }
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int BuildSeed() {
      // Combines the seed hash and the salt hash with the tokens of SeedBuilder and KeyDeriver.
      return Licensing.Mixer.MixSecond(Licensing.Mixer.MixSecond(TypeSeeder.ComputeSeedHash(), Licensing.Mixer.MixFirst(GetMetadataToken(typeof(SeedBuilder)), SaltProvider.ComputeSaltHash())), GetMetadataToken(typeof(KeyDeriver)));
    }
  }
  private sealed class TeaCipher
  {
    
    private const int KeyPart0 = 0;
    
    private const int KeyPart1 = 0;
    
    private const int KeyPart2 = 0;
    
    private const int KeyPart3 = 0;
    
    /// <summary>
    /// lowWord and highWord hold the two encrypted 32-bit halves of the cached value.
    /// </summary>
    private int lowWord;
    
    private int highWord;
    
    internal TeaCipher() {
      this.EncryptBlock(0L);
    }
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal long DecryptBlock() {
      if (System.Reflection.Assembly.GetCallingAssembly() != typeof(TeaCipher).Assembly) {
        // Callers from another assembly, or callers that fail the frame check, get a fixed
        // non-zero value instead of the decrypted block.
        return 2918384L;
      }
      if (!IsCallerTrusted()) {
        return 2918384L;
      }
      int[] key = new int[4];
      key[3] = KeyPart3;
      key[1] = KeyPart1;
      key[2] = KeyPart2;
      key[0] = KeyPart0;
      int low = this.lowWord;
      int high = this.highWord;
      int delta = -1640531527;
      // The starting sum equals 32 times delta, wrapped to 32 bits. That is the value
      // EncryptBlock's sum ends at, so the rounds are undone in reverse order.
      int sum = -957401312;
      int round;
      for (round = 0; round != 32; round++) {
        // Each round undoes the high step first, using the sum before it is decremented, to mirror
        // encryption, where the high step used the sum after it was incremented.
        high -= (low << 4 ^ low >> 5) + low ^ sum + key[sum >> 11 & 3];
        sum -= delta;
        low -= (high << 4 ^ high >> 5) + high ^ sum + key[sum & 3];
      }
      int i;
      // The local key array is cleared before returning.
      for (i = 0; i != 4; i++) {
        key[i] = 0;
      }
      // high fills the upper 32 bits, and low is cast to uint so its sign does not spread into
      // them.
      ulong result = (ulong)high << 32;
      result |= (uint)low;
      return (long)result;
    }
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void EncryptBlock(long value) {
      // Callers outside this assembly, or callers that fail the frame check, leave the stored
      // halves unchanged.
      if (System.Reflection.Assembly.GetCallingAssembly() != typeof(TeaCipher).Assembly) {
        return;
      }
      if (!IsCallerTrusted()) {
        return;
      }
      int[] key = new int[4];
      key[1] = KeyPart1;
      key[0] = KeyPart0;
      key[2] = KeyPart2;
      key[3] = KeyPart3;
      int delta = -1640531527;
      // The 64-bit value is split into low and high halves, which the 32 rounds update
      // alternately.
      int low = (int)value;
      int high = (int)(value >> 32);
      int sum = 0;
      for (int round = 0; round != 32; round++) {
        low += (high << 4 ^ high >> 5) + high ^ sum + key[sum & 3];
        sum += delta;
        high += (low << 4 ^ low >> 5) + low ^ sum + key[sum >> 11 & 3];
      }
      for (int i = 0; i != 4; i++) {
        key[i] = 0;
      }
      this.lowWord = low;
      this.highWord = high;
    }
  }
  private sealed class TypeHasher
  {
    
    public TypeHasher() {
    }
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int ComputeTypeHash() {
      // Calls KeyDeriver, which calls SeedBuilder, TypeSeeder, SaltProvider and finally
      // ModuleHasher.
      return Licensing.Mixer.MixThird(Licensing.Mixer.MixSecond(GetMetadataToken(typeof(SaltProvider)), Licensing.Mixer.MixThird(GetMetadataToken(typeof(TypeHasher)), GetMetadataToken(typeof(SeedBuilder)))), KeyDeriver.ComputeKeyHash());
    }
  }
  private sealed class SaltProvider
  {
    
    public SaltProvider() {
    }
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int ComputeSaltHash() {
      return Licensing.Mixer.MixFirst(GetMetadataToken(typeof(TypeSeeder)), GetMetadataToken(typeof(ModuleHasher)) ^ Licensing.Mixer.MixSecond(GetMetadataToken(typeof(SaltProvider)), Licensing.Mixer.MixThird(GetMetadataToken(typeof(KeyDeriver)), ModuleHasher.ComputeModuleHash())));
    }
  }
  private sealed class KeyDeriver
  {
    
    public KeyDeriver() {
    }
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int ComputeKeyHash() {
      return Licensing.Mixer.MixFirst(GetMetadataToken(typeof(KeyDeriver)), Licensing.Mixer.MixThird(Licensing.Mixer.MixSecond(GetMetadataToken(typeof(SeedBuilder)), GetMetadataToken(typeof(TypeHasher))), Licensing.Mixer.MixThird(GetMetadataToken(typeof(TypeSeeder)) ^ -1411911973, SeedBuilder.BuildSeed())));
    }
  }
  private sealed class ModuleHasher
  {
    
    public ModuleHasher() {
    }
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int ComputeModuleHash() {
      // Uses only metadata tokens and calls no other helper, so it ends the chain of nested hash
      // calls.
      return Licensing.Mixer.MixThird(GetMetadataToken(typeof(ModuleHasher)), Licensing.Mixer.MixFirst(GetMetadataToken(typeof(TypeHasher)), Licensing.Mixer.MixSecond(GetMetadataToken(typeof(SaltProvider)), Licensing.Mixer.MixThird(GetMetadataToken(typeof(TypeSeeder)), Licensing.Mixer.MixFirst(GetMetadataToken(typeof(SeedBuilder)), GetMetadataToken(typeof(KeyDeriver)))))));
    }
  }
  private sealed class TypeSeeder
  {
    
    public TypeSeeder() {
    }
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int ComputeSeedHash() {
      // Mixes the salt hash with fixed constants and with the tokens of ModuleHasher, TypeHasher
      // and KeyDeriver.
      return Licensing.Mixer.MixThird(Licensing.Mixer.MixFirst(SaltProvider.ComputeSaltHash() ^ 527758446, GetMetadataToken(typeof(ModuleHasher))), Licensing.Mixer.MixSecond(GetMetadataToken(typeof(TypeHasher)) ^ GetMetadataToken(typeof(KeyDeriver)), -1879150990));
    }
  }
}
