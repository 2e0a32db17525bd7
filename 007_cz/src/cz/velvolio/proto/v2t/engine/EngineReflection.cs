#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace cz.velvolio.proto.v2t.engine {

  /// <summary>Holder for reflection information generated from velvolio/v2t/engine/engine.proto</summary>
  public static class EngineReflection {

    #region Descriptor
    /// <summary>File descriptor for velvolio/v2t/engine/engine.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the field the static constructor filled. C# runs a static constructor before the
      // first access to any static member, so callers never see it before initialization. If
      // initialization threw, every access instead raises a TypeInitializationException wrapping
      // the original error, including accesses from message types that depend on this descriptor.
      get { return descriptor; }
    }
    /// <summary>
    /// Written exactly once, inside the static constructor, and only read afterwards. The runtime's
    /// type-initialization lock guarantees that single assignment completes before any thread reads
    /// it through Descriptor, so no extra locking is needed.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs at most once per loaded type, triggered by the first use of Descriptor. The order
    /// inside matters: the bytes must be decoded before the descriptor can be built from them.
    /// Nothing else here caches descriptor state, so the assignment at the end is the only side
    /// effect visible to other code.
    /// </summary>
    static EngineReflection() {
      // The pieces are joined with string.Concat before decoding because base64 is only meaningful
      // as one continuous text; splitting it across lines only keeps source lines short and does
      // not change the resulting bytes. A malformed string would make Convert.FromBase64String
      // throw a FormatException during type initialization, leaving the descriptor and all message
      // types that rely on it unusable for the rest of the process.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChtudHgvdjJ0L2VuZ2luZS9lbmdpbmUucHJvdG8SDm50eC52MnQuZW5naW5l",
            "IvIDCgVFdmVudBI0Cgl0aW1lc3RhbXAYASABKAsyHy5udHgudjJ0LmVuZ2lu",
            "ZS5FdmVudC5UaW1lc3RhbXBIABIsCgVsYWJlbBgCIAEoCzIbLm50eC52MnQu",
            "ZW5naW5lLkV2ZW50LkxhYmVsSAASLAoFYXVkaW8YAyABKAsyGy5udHgudjJ0",
            "LmVuZ2luZS5FdmVudC5BdWRpb0gAEioKBG1ldGEYBCABKAsyGi5udHgudjJ0",
            "LmVuZ2luZS5FdmVudC5NZXRhSAAaPQoJVGltZXN0YW1wEhMKCXRpbWVzdGFt",
            "cBgBIAEoBEgAEhIKCHJlY292ZXJ5GAIgASgESABCBwoFdmFsdWUaQQoFTGFi",
            "ZWwSDgoEaXRlbRgBIAEoCUgAEg4KBHBsdXMYAiABKAlIABIPCgVub2lzZRgD",
            "IAEoCUgAQgcKBWxhYmVsGjcKBUF1ZGlvEgwKBGJvZHkYASABKAwSDgoGb2Zm",
            "c2V0GAUgASgEEhAKCGR1cmF0aW9uGAYgASgEGmgKBE1ldGESOwoKY29uZmlk",
            "ZW5jZRgBIAEoCzIlLm50eC52MnQuZW5naW5lLkV2ZW50Lk1ldGEuQ29uZmlk",
            "ZW5jZUgAGhsKCkNvbmZpZGVuY2USDQoFdmFsdWUYASABKAFCBgoEYm9keUIG",
            "CgRib2R5ImkKBkV2ZW50cxIlCgZldmVudHMYASADKAsyFS5udHgudjJ0LmVu",
            "Z2luZS5FdmVudBIRCglsb29rYWhlYWQYAiABKAgSEgoKcmVjZWl2ZWRBdBgD",
            "IAEoBBIRCgljaGFubmVsSWQYBCABKA0imgMKB0xleGljb24SLgoFaXRlbXMY",
            "AiADKAsyHy5udHgudjJ0LmVuZ2luZS5MZXhpY29uLkxleEl0ZW0SDQoFYWxw",
            "aGEYAyABKAkaSAoIVXNlckl0ZW0SCwoDc3ltGAEgASgJEgwKBHByb24YAiAB",
            "KAkSDQoFZ3JhcGgYAyABKAkSEgoKZm91bmRJbkxleBgEIAEoCBomCglOb2lz",
            "ZUl0ZW0SCwoDc3ltGAEgASgJEgwKBHByb24YAiABKAkaMgoITWFpbkl0ZW0S",
            "CwoDc3ltGAEgASgJEgwKBHByb24YAiABKAkSCwoDbW50GAMgASgJGqkBCgdM",
            "ZXhJdGVtEjAKBHVzZXIYASABKAsyIC5udHgudjJ0LmVuZ2luZS5MZXhpY29u",
            "LlVzZXJJdGVtSAASMAoEbWFpbhgCIAEoCzIgLm50eC52MnQuZW5naW5lLkxl",
            "eGljb24uTWFpbkl0ZW1IABIyCgVub2lzZRgDIAEoCzIhLm50eC52MnQuZW5n",
            "aW5lLkxleGljb24uTm9pc2VJdGVtSABCBgoEaXRlbSLSCwoLQXVkaW9Gb3Jt",
            "YXQSNgoEYXV0bxgBIAEoCzImLm50eC52MnQuZW5naW5lLkF1ZGlvRm9ybWF0",
            "LkF1dG9EZXRlY3RIABIuCgNwY20YAiABKAsyHy5udHgudjJ0LmVuZ2luZS5B",
            "dWRpb0Zvcm1hdC5QQ01IABI0CgZoZWFkZXIYAyABKAsyIi5udHgudjJ0LmVu",
            "Z2luZS5BdWRpb0Zvcm1hdC5IZWFkZXJIABokCgpBdXRvRGV0ZWN0EhYKDnBy",
            "b2JlU2l6ZUJ5dGVzGAEgASgNGsMBCgNQQ00SPgoMc2FtcGxlRm9ybWF0GAEg",
            "ASgOMigubnR4LnYydC5lbmdpbmUuQXVkaW9Gb3JtYXQuU2FtcGxlRm9ybWF0",
            "EjoKCnNhbXBsZVJhdGUYAiABKA4yJi5udHgudjJ0LmVuZ2luZS5BdWRpb0Zv",
            "cm1hdC5TYW1wbGVSYXRlEkAKDWNoYW5uZWxMYXlvdXQYAyABKA4yKS5udHgu",
            "djJ0LmVuZ2luZS5BdWRpb0Zvcm1hdC5DaGFubmVsTGF5b3V0GhgKBkhlYWRl",
            "chIOCgZoZWFkZXIYASABKAwibgoNQ2hhbm5lbExheW91dBIdChlBVURJT19D",
            "SEFOTkVMX0xBWU9VVF9OT05FEAASHQoZQVVESU9fQ0hBTk5FTF9MQVlPVVRf",
            "TU9OTxABEh8KG0FVRElPX0NIQU5ORUxfTEFZT1VUX1NURVJFTxACIpEFCgxT",
            "YW1wbGVGb3JtYXQSHAoYQVVESU9fU0FNUExFX0ZPUk1BVF9OT05FEAASHAoY",
            "QVVESU9fU0FNUExFX0ZPUk1BVF9BTEFXEAESHQoZQVVESU9fU0FNUExFX0ZP",
            "Uk1BVF9GMzJCRRACEh0KGUFVRElPX1NBTVBMRV9GT1JNQVRfRjMyTEUQAxId",
            "ChlBVURJT19TQU1QTEVfRk9STUFUX0Y2NEJFEAQSHQoZQVVESU9fU0FNUExF",
            "X0ZPUk1BVF9GNjRMRRAFEh0KGUFVRElPX1NBTVBMRV9GT1JNQVRfTVVMQVcQ",
            "BhIdChlBVURJT19TQU1QTEVfRk9STUFUX1MxNkJFEAcSHQoZQVVESU9fU0FN",
            "UExFX0ZPUk1BVF9TMTZMRRAIEh0KGUFVRElPX1NBTVBMRV9GT1JNQVRfUzI0",
            "QkUQCRIdChlBVURJT19TQU1QTEVfRk9STUFUX1MyNExFEAoSHQoZQVVESU9f",
            "U0FNUExFX0ZPUk1BVF9TMzJCRRALEh0KGUFVRElPX1NBTVBMRV9GT1JNQVRf",
            "UzMyTEUQDBIaChZBVURJT19TQU1QTEVfRk9STUFUX1M4EA0SHQoZQVVESU9f",
            "U0FNUExFX0ZPUk1BVF9VMTZCRRAOEh0KGUFVRElPX1NBTVBMRV9GT1JNQVRf",
            "VTE2TEUQDxIdChlBVURJT19TQU1QTEVfRk9STUFUX1UyNEJFEBASHQoZQVVE",
            "SU9fU0FNUExFX0ZPUk1BVF9VMjRMRRAREh0KGUFVRElPX1NBTVBMRV9GT1JN",
            "QVRfVTMyQkUQEhIdChlBVURJT19TQU1QTEVfRk9STUFUX1UzMkxFEBMSGgoW",
            "QVVESU9fU0FNUExFX0ZPUk1BVF9VOBAUIo8CCgpTYW1wbGVSYXRlEhoKFkFV",
            "RElPX1NBTVBMRV9SQVRFX05PTkUQABIaChZBVURJT19TQU1QTEVfUkFURV84",
            "MDAwEAESGwoXQVVESU9fU0FNUExFX1JBVEVfMTYwMDAQAhIbChdBVURJT19T",
            "QU1QTEVfUkFURV8zMjAwMBADEhsKF0FVRElPX1NBTVBMRV9SQVRFXzQ4MDAw",
            "EAQSGwoXQVVESU9fU0FNUExFX1JBVEVfOTYwMDAQBRIbChdBVURJT19TQU1Q",
            "TEVfUkFURV8xMTAyNRAGEhsKF0FVRElPX1NBTVBMRV9SQVRFXzIyMDUwEAcS",
            "GwoXQVVESU9fU0FNUExFX1JBVEVfNDQxMDAQCEIJCgdmb3JtYXRzIqIFCg1F",
            "bmdpbmVDb250ZXh0EjAKC2F1ZGlvRm9ybWF0GAEgASgLMhsubnR4LnYydC5l",
            "bmdpbmUuQXVkaW9Gb3JtYXQSQAoMYXVkaW9DaGFubmVsGAIgASgOMioubnR4",
            "LnYydC5lbmdpbmUuRW5naW5lQ29udGV4dC5BdWRpb0NoYW5uZWwSNgoDdmFk",
            "GAMgASgLMicubnR4LnYydC5lbmdpbmUuRW5naW5lQ29udGV4dC5WQURDb25m",
            "aWdIABI2CgN2MnQYBSABKAsyJy5udHgudjJ0LmVuZ2luZS5FbmdpbmVDb250",
            "ZXh0LlYyVENvbmZpZ0gAEjYKA3BwYxgJIAEoCzInLm50eC52MnQuZW5naW5l",
            "LkVuZ2luZUNvbnRleHQuUFBDQ29uZmlnSAAaCwoJVkFEQ29uZmlnGgsKCVBO",
            "Q0NvbmZpZxrnAQoJVjJUQ29uZmlnEjgKB3dpdGhWQUQYASABKAsyJy5udHgu",
            "djJ0LmVuZ2luZS5FbmdpbmVDb250ZXh0LlZBRENvbmZpZxI4Cgd3aXRoUFBD",
            "GAMgASgLMicubnR4LnYydC5lbmdpbmUuRW5naW5lQ29udGV4dC5QUENDb25m",
            "aWcSLAoLd2l0aExleGljb24YBCABKAsyFy5udHgudjJ0LmVuZ2luZS5MZXhp",
            "Y29uEjgKB3dpdGhQTkMYBSABKAsyJy5udHgudjJ0LmVuZ2luZS5FbmdpbmVD",
            "b250ZXh0LlBOQ0NvbmZpZxoLCglQUENDb25maWciWgoMQXVkaW9DaGFubmVs",
            "EhkKFUFVRElPX0NIQU5ORUxfRE9XTk1JWBAAEhYKEkFVRElPX0NIQU5ORUxf",
            "TEVGVBABEhcKE0FVRElPX0NIQU5ORUxfUklHSFQQAkIICgZjb25maWciRAoS",
            "RW5naW5lQ29udGV4dFN0YXJ0Ei4KB2NvbnRleHQYASABKAsyHS5udHgudjJ0",
            "LmVuZ2luZS5FbmdpbmVDb250ZXh0IiEKEEVuZ2luZUNvbnRleHRFbmQSDQoF",
            "ZXJyb3IYASABKAkiNAoKRXZlbnRzUHVzaBImCgZldmVudHMYASABKAsyFi5u",
            "dHgudjJ0LmVuZ2luZS5FdmVudHMiDAoKRXZlbnRzUHVsbCLXAQoMRW5naW5l",
            "U3RyZWFtEjMKBXN0YXJ0GAEgASgLMiIubnR4LnYydC5lbmdpbmUuRW5naW5l",
            "Q29udGV4dFN0YXJ0SAASKgoEcHVzaBgCIAEoCzIaLm50eC52MnQuZW5naW5l",
            "LkV2ZW50c1B1c2hIABIqCgRwdWxsGAMgASgLMhoubnR4LnYydC5lbmdpbmUu",
            "RXZlbnRzUHVsbEgAEi8KA2VuZBgEIAEoCzIgLm50eC52MnQuZW5naW5lLkVu",
            "Z2luZUNvbnRleHRFbmRIAEIJCgdwYXlsb2FkKl8KDEVuZ2luZU1vZHVsZRIP",
            "CgtNT0RVTEVfTk9ORRAAEg4KCk1PRFVMRV9WQUQQARIOCgpNT0RVTEVfVjJU",
            "EAUSDgoKTU9EVUxFX1BQQxALEg4KCk1PRFVMRV9QTkMQDzJlCg1FbmdpbmVT",
            "ZXJ2aWNlElQKElN0cmVhbWluZ1JlY29nbml6ZRIcLm50eC52MnQuZW5naW5l",
            "LkVuZ2luZVN0cmVhbRocLm50eC52MnQuZW5naW5lLkVuZ2luZVN0cmVhbSgB",
            "MAFCOwoXY3oubnR4LnByb3RvLnYydC5lbmdpbmVaBmVuZ2luZaoCF2N6Lm50",
            "eC5wcm90by52MnQuZW5naW5lYgZwcm90bzM="));
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::cz.velvolio.proto.v2t.engine.EngineModule), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::cz.velvolio.proto.v2t.engine.Event), global::cz.velvolio.proto.v2t.engine.Event.Parser, new[]{ "Timestamp", "Label", "Audio", "Meta" }, new[]{ "Body" }, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::cz.velvolio.proto.v2t.engine.Event.Types.Timestamp), global::cz.velvolio.proto.v2t.engine.Event.Types.Timestamp.Parser, new[]{ "Timestamp_", "Recovery" }, new[]{ "Value" }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::cz.velvolio.proto.v2t.engine.Event.Types.Label), global::cz.velvolio.proto.v2t.engine.Event.Types.Label.Parser, new[]{ "Item", "Plus", "Noise" }, new[]{ "Label" }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::cz.velvolio.proto.v2t.engine.Event.Types.Audio), global::cz.velvolio.proto.v2t.engine.Event.Types.Audio.Parser, new[]{ "Body", "Offset", "Duration" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::cz.velvolio.proto.v2t.engine.Event.Types.Meta), global::cz.velvolio.proto.v2t.engine.Event.Types.Meta.Parser, new[]{ "Confidence" }, new[]{ "Body" }, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::cz.velvolio.proto.v2t.engine.Event.Types.Meta.Types.Confidence), global::cz.velvolio.proto.v2t.engine.Event.Types.Meta.Types.Confidence.Parser, new[]{ "Value" }, null, null, null)})}),
            new pbr::GeneratedClrTypeInfo(typeof(global::cz.velvolio.proto.v2t.engine.Events), global::cz.velvolio.proto.v2t.engine.Events.Parser, new[]{ "Events_", "Lookahead", "ReceivedAt", "ChannelId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::cz.velvolio.proto.v2t.engine.Lexicon), global::cz.velvolio.proto.v2t.engine.Lexicon.Parser, new[]{ "Items", "Alpha" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::cz.velvolio.proto.v2t.engine.Lexicon.Types.UserItem), global::cz.velvolio.proto.v2t.engine.Lexicon.Types.UserItem.Parser, new[]{ "Sym", "Pron", "Graph", "FoundInLex" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::cz.velvolio.proto.v2t.engine.Lexicon.Types.NoiseItem), global::cz.velvolio.proto.v2t.engine.Lexicon.Types.NoiseItem.Parser, new[]{ "Sym", "Pron" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::cz.velvolio.proto.v2t.engine.Lexicon.Types.MainItem), global::cz.velvolio.proto.v2t.engine.Lexicon.Types.MainItem.Parser, new[]{ "Sym", "Pron", "Mnt" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::cz.velvolio.proto.v2t.engine.Lexicon.Types.LexItem), global::cz.velvolio.proto.v2t.engine.Lexicon.Types.LexItem.Parser, new[]{ "User", "Main", "Noise" }, new[]{ "Item" }, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::cz.velvolio.proto.v2t.engine.AudioFormat), global::cz.velvolio.proto.v2t.engine.AudioFormat.Parser, new[]{ "Auto", "Pcm", "Header" }, new[]{ "Formats" }, new[]{ typeof(global::cz.velvolio.proto.v2t.engine.AudioFormat.Types.ChannelLayout), typeof(global::cz.velvolio.proto.v2t.engine.AudioFormat.Types.SampleFormat), typeof(global::cz.velvolio.proto.v2t.engine.AudioFormat.Types.SampleRate) }, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::cz.velvolio.proto.v2t.engine.AudioFormat.Types.AutoDetect), global::cz.velvolio.proto.v2t.engine.AudioFormat.Types.AutoDetect.Parser, new[]{ "ProbeSizeBytes" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::cz.velvolio.proto.v2t.engine.AudioFormat.Types.PCM), global::cz.velvolio.proto.v2t.engine.AudioFormat.Types.PCM.Parser, new[]{ "SampleFormat", "SampleRate", "ChannelLayout" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::cz.velvolio.proto.v2t.engine.AudioFormat.Types.Header), global::cz.velvolio.proto.v2t.engine.AudioFormat.Types.Header.Parser, new[]{ "Header_" }, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::cz.velvolio.proto.v2t.engine.EngineContext), global::cz.velvolio.proto.v2t.engine.EngineContext.Parser, new[]{ "AudioFormat", "AudioChannel", "Vad", "V2T", "Ppc" }, new[]{ "Config" }, new[]{ typeof(global::cz.velvolio.proto.v2t.engine.EngineContext.Types.AudioChannel) }, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::cz.velvolio.proto.v2t.engine.EngineContext.Types.VADConfig), global::cz.velvolio.proto.v2t.engine.EngineContext.Types.VADConfig.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::cz.velvolio.proto.v2t.engine.EngineContext.Types.PNCConfig), global::cz.velvolio.proto.v2t.engine.EngineContext.Types.PNCConfig.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::cz.velvolio.proto.v2t.engine.EngineContext.Types.V2TConfig), global::cz.velvolio.proto.v2t.engine.EngineContext.Types.V2TConfig.Parser, new[]{ "WithVAD", "WithPPC", "WithLexicon", "WithPNC" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::cz.velvolio.proto.v2t.engine.EngineContext.Types.PPCConfig), global::cz.velvolio.proto.v2t.engine.EngineContext.Types.PPCConfig.Parser, null, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::cz.velvolio.proto.v2t.engine.EngineContextStart), global::cz.velvolio.proto.v2t.engine.EngineContextStart.Parser, new[]{ "Context" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::cz.velvolio.proto.v2t.engine.EngineContextEnd), global::cz.velvolio.proto.v2t.engine.EngineContextEnd.Parser, new[]{ "Error" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::cz.velvolio.proto.v2t.engine.EventsPush), global::cz.velvolio.proto.v2t.engine.EventsPush.Parser, new[]{ "Events" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::cz.velvolio.proto.v2t.engine.EventsPull), global::cz.velvolio.proto.v2t.engine.EventsPull.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::cz.velvolio.proto.v2t.engine.EngineStream), global::cz.velvolio.proto.v2t.engine.EngineStream.Parser, new[]{ "Start", "Push", "Pull", "End" }, new[]{ "Payload" }, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
