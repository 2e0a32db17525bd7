/*
 * Defines a message type with ten fields, and a nested message type, that can be serialized to and
 * from the protobuf binary wire format. Values are set through properties, and the two repeated
 * string lists are changed in place. WriteTo encodes the fields in field-number order and skips
 * any field still at its default. CalculateSize must count exactly the bytes that WriteTo emits,
 * because an enclosing message writes that count as a length prefix. Parsing goes through Parser
 * or MergeFrom(CodedInputStream), which dispatch on each wire tag. Tags that match no field are
 * kept in _unknownFields and written back out after the known fields, so they survive a round
 * trip.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace cz.velvolio.proto.auth {

  #region Messages
  /// <summary>
  /// A field left at its default (0, empty string, empty list or null Task) is not distinguished
  /// from one that was never set. Equality, hashing, size and output all treat the two cases the
  /// same way.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class VelvolioToken : pb::IMessage<VelvolioToken> {
    /// <summary>
    /// Single parser instance; each parse creates a new VelvolioToken through this factory and then
    /// merges the input bytes into it.
    /// </summary>
    private static readonly pb::MessageParser<VelvolioToken> _parser = new pb::MessageParser<VelvolioToken>(() => new VelvolioToken());
    /// <summary>
    /// Stays null until a tag matching no declared field is read or merged in, and is then created
    /// by UnknownFieldSet. Equals, GetHashCode, WriteTo and CalculateSize each handle the null
    /// case.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<VelvolioToken> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 10 is this type's position in the message list of TokenReflection's file descriptor.
      // It has to stay in step with that descriptor, or reflection and JSON output will describe
      // the wrong message.
      get { return global::cz.velvolio.proto.auth.TokenReflection.Descriptor.MessageTypes[10]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public VelvolioToken() {
    }

    /// <summary>
    /// Gives a deep copy. The repeated lists and the nested Task are cloned, so changing them on
    /// the copy leaves the source unchanged. Strings are shared, which is harmless because they are
    /// immutable.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public VelvolioToken(VelvolioToken other) : this() {
      iss_ = other.iss_;
      iat_ = other.iat_;
      nbf_ = other.nbf_;
      exp_ = other.exp_;
      // aud_ is readonly and already holds an empty list from its initializer. It is reassigned
      // here only because this is a constructor.
      aud_ = other.aud_.Clone();
      sub_ = other.sub_;
      jti_ = other.jti_;
      permissions_ = other.permissions_.Clone();
      email_ = other.email_;
      // Going through the Task setter with a Clone() keeps a null Task as null, so an absent Task
      // does not become an empty one in the copy.
      Task = other.task_ != null ? other.Task.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public VelvolioToken Clone() {
      return new VelvolioToken(this);
    }

    /// <summary>Field number for the "iss" field.</summary>
    public const int IssFieldNumber = 1;
    /// <summary>
    /// Starts as "" rather than null, so every Length check in this class is safe without a null
    /// test.
    /// </summary>
    private string iss_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Iss {
      get { return iss_; }
      set {
        // A null value throws ArgumentNullException and leaves the old value in place. Assign ""
        // to clear the field.
        iss_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "iat" field.</summary>
    public const int IatFieldNumber = 2;
    /// <summary>
    /// Written as a varint with wire tag 16, which is field 2 shifted left by three with wire type
    /// 0. A value of 0 is not written at all.
    /// </summary>
    private long iat_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long Iat {
      get { return iat_; }
      set {
        iat_ = value;
      }
    }

    /// <summary>Field number for the "nbf" field.</summary>
    public const int NbfFieldNumber = 3;
    private long nbf_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long Nbf {
      get { return nbf_; }
      set {
        nbf_ = value;
      }
    }

    /// <summary>Field number for the "exp" field.</summary>
    public const int ExpFieldNumber = 4;
    private long exp_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long Exp {
      get { return exp_; }
      set {
        exp_ = value;
      }
    }

    /// <summary>Field number for the "aud" field.</summary>
    public const int AudFieldNumber = 5;
    /// <summary>
    /// 42 is the full wire tag for field 5 with length-delimited wire type 2, that is (5 &lt;&lt;
    /// 3) | 2. The codec writes this tag in front of each list element.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_aud_codec
        = pb::FieldCodec.ForString(42);
    /// <summary>
    /// There is no setter, so callers add to or clear this list in place. The same instance lives
    /// for the object's whole lifetime.
    /// </summary>
    private readonly pbc::RepeatedField<string> aud_ = new pbc::RepeatedField<string>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<string> Aud {
      get { return aud_; }
    }

    /// <summary>Field number for the "sub" field.</summary>
    public const int SubFieldNumber = 6;
    private string sub_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Sub {
      get { return sub_; }
      set {
        sub_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "jti" field.</summary>
    public const int JtiFieldNumber = 7;
    private string jti_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Jti {
      get { return jti_; }
      set {
        jti_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "permissions" field.</summary>
    public const int PermissionsFieldNumber = 8;
    private static readonly pb::FieldCodec<string> _repeated_permissions_codec
        = pb::FieldCodec.ForString(66);
    private readonly pbc::RepeatedField<string> permissions_ = new pbc::RepeatedField<string>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<string> Permissions {
      get { return permissions_; }
    }

    /// <summary>Field number for the "email" field.</summary>
    public const int EmailFieldNumber = 9;
    private string email_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Email {
      get { return email_; }
      set {
        email_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "task" field.</summary>
    public const int TaskFieldNumber = 10;
    /// <summary>
    /// Null means the Task is absent, and it is not written. A non-null but empty Task is still
    /// written as a zero-length message, so its presence survives a round trip.
    /// </summary>
    private global::cz.velvolio.proto.auth.VelvolioToken.Types.Task task_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::cz.velvolio.proto.auth.VelvolioToken.Types.Task Task {
      get { return task_; }
      set {
        task_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as VelvolioToken);
    }

    /// <summary>
    /// Compares every field, the nested Task by value and the unknown fields as well. Two messages
    /// parsed from inputs that differ only in unrecognized fields are therefore not equal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(VelvolioToken other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Iss != other.Iss) return false;
      if (Iat != other.Iat) return false;
      if (Nbf != other.Nbf) return false;
      if (Exp != other.Exp) return false;
      // RepeatedField equality compares the count and then each element in order. ["a","b"] and
      // ["b","a"] are not equal.
      if(!aud_.Equals(other.aud_)) return false;
      if (Sub != other.Sub) return false;
      if (Jti != other.Jti) return false;
      if(!permissions_.Equals(other.permissions_)) return false;
      if (Email != other.Email) return false;
      if (!object.Equals(Task, other.Task)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Fields at their default add nothing to the hash. A message with only Iss = "x" hashes to 1
      // ^ "x".GetHashCode(). Equal messages always hash alike, because Equals treats defaults the
      // same way.
      int hash = 1;
      if (Iss.Length != 0) hash ^= Iss.GetHashCode();
      if (Iat != 0L) hash ^= Iat.GetHashCode();
      if (Nbf != 0L) hash ^= Nbf.GetHashCode();
      if (Exp != 0L) hash ^= Exp.GetHashCode();
      hash ^= aud_.GetHashCode();
      if (Sub.Length != 0) hash ^= Sub.GetHashCode();
      if (Jti.Length != 0) hash ^= Jti.GetHashCode();
      hash ^= permissions_.GetHashCode();
      if (Email.Length != 0) hash ^= Email.GetHashCode();
      if (task_ != null) hash ^= Task.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes the known fields in ascending field-number order and then any unknown fields. Each
    /// scalar is skipped when it holds its default, which matches what CalculateSize counts.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Iss.Length != 0) {
        // Tag 10 is (1 << 3) | 2, field 1 as length-delimited. The string follows as a varint byte
        // length and then its UTF-8 bytes.
        output.WriteRawTag(10);
        output.WriteString(Iss);
      }
      if (Iat != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(Iat);
      }
      if (Nbf != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(Nbf);
      }
      if (Exp != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(Exp);
      }
      // Writes one tag-42 record for each element, and nothing at all for an empty list.
      aud_.WriteTo(output, _repeated_aud_codec);
      if (Sub.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(Sub);
      }
      if (Jti.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(Jti);
      }
      permissions_.WriteTo(output, _repeated_permissions_codec);
      if (Email.Length != 0) {
        output.WriteRawTag(74);
        output.WriteString(Email);
      }
      if (task_ != null) {
        // Tag 82 is (10 << 3) | 2. WriteMessage puts Task's CalculateSize() in front as a length,
        // then the Task's own fields.
        output.WriteRawTag(82);
        output.WriteMessage(Task);
      }
      if (_unknownFields != null) {
        // Unknown fields go out after the known ones, so their original position among the known
        // fields is not kept. They are still read back into _unknownFields.
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      // Every tag here is below 128, so each encodes as one varint byte. That is the leading 1 in
      // each term.
      int size = 0;
      if (Iss.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Iss);
      }
      if (Iat != 0L) {
        // ComputeInt64Size follows protobuf int64 encoding. 1 needs one byte, so Iat = 1 adds 2 in
        // total. A negative value always needs ten bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Iat);
      }
      if (Nbf != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Nbf);
      }
      if (Exp != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Exp);
      }
      // Adds one tag byte plus the length-prefixed string for each element. For ["ab"] that is 1 +
      // 1 + 2 = 4.
      size += aud_.CalculateSize(_repeated_aud_codec);
      if (Sub.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Sub);
      }
      if (Jti.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Jti);
      }
      size += permissions_.CalculateSize(_repeated_permissions_codec);
      if (Email.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Email);
      }
      if (task_ != null) {
        // ComputeMessageSize includes the nested message's length prefix as well as its body. The
        // extra 1 is the tag-82 byte.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Task);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Scalars and strings are copied only when other's value is not the default, so a merge can
    /// never reset a field back to 0 or "". Repeated lists are appended, and Task is merged field
    /// by field.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(VelvolioToken other) {
      if (other == null) {
        return;
      }
      if (other.Iss.Length != 0) {
        Iss = other.Iss;
      }
      if (other.Iat != 0L) {
        Iat = other.Iat;
      }
      if (other.Nbf != 0L) {
        Nbf = other.Nbf;
      }
      if (other.Exp != 0L) {
        Exp = other.Exp;
      }
      // Appends rather than replaces. Merging a token with aud ["a"] into one with ["a"] gives
      // ["a","a"].
      aud_.Add(other.aud_);
      if (other.Sub.Length != 0) {
        Sub = other.Sub;
      }
      if (other.Jti.Length != 0) {
        Jti = other.Jti;
      }
      permissions_.Add(other.permissions_);
      if (other.Email.Length != 0) {
        Email = other.Email;
      }
      if (other.task_ != null) {
        // An empty Task is created first, so that other's Task is merged into a private instance
        // and not shared by reference.
        if (task_ == null) {
          task_ = new global::cz.velvolio.proto.auth.VelvolioToken.Types.Task();
        }
        Task.MergeFrom(other.Task);
      }
      // Combines the unknown fields of both messages. The result stays null if both are null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads until ReadTag returns 0, which marks the end of the input or of the enclosing
    /// message's length limit. Values read are merged over what this instance already holds.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any unmatched tag, including one for a field number this type declares but with a
            // different wire type, is skipped and stored in _unknownFields.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // If a field appears more than once, the last value read wins, which matches
            // MergeFrom(VelvolioToken).
            Iss = input.ReadString();
            break;
          }
          case 16: {
            Iat = input.ReadInt64();
            break;
          }
          case 24: {
            Nbf = input.ReadInt64();
            break;
          }
          case 32: {
            Exp = input.ReadInt64();
            break;
          }
          case 42: {
            // Each tag-42 occurrence appends its string, so repeated elements spread through the
            // input are gathered into one list in the order they were read.
            aud_.AddEntriesFrom(input, _repeated_aud_codec);
            break;
          }
          case 50: {
            Sub = input.ReadString();
            break;
          }
          case 58: {
            Jti = input.ReadString();
            break;
          }
          case 66: {
            permissions_.AddEntriesFrom(input, _repeated_permissions_codec);
            break;
          }
          case 74: {
            Email = input.ReadString();
            break;
          }
          case 82: {
            if (task_ == null) {
              task_ = new global::cz.velvolio.proto.auth.VelvolioToken.Types.Task();
            }
            // ReadMessage reads a length and merges that many bytes into the existing task_. If
            // field 10 occurs twice, the two Task bodies are merged and not replaced.
            input.ReadMessage(task_);
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the VelvolioToken message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Task nests under VelvolioToken. Its field numbers are 2, 3, 4, 6 and 15. Numbers 1 and 5
      /// are not declared, so such fields read into _unknownFields.
      /// </summary>
      public sealed class Task : pb::IMessage<Task> {
        /// <summary>
        /// Shared parser; each parse builds a fresh Task through this factory.
        /// </summary>
        private static readonly pb::MessageParser<Task> _parser = new pb::MessageParser<Task>(() => new Task());
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<Task> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pbr::MessageDescriptor Descriptor {
          // Index 0 is Task's position among VelvolioToken's nested types.
          get { return global::cz.velvolio.proto.auth.VelvolioToken.Descriptor.NestedTypes[0]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Task() {
        }

        /// <summary>
        /// Cfg is cloned so the copy owns its own configuration. The remaining fields are strings
        /// and a bool, which can be copied directly.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Task(Task other) : this() {
          id_ = other.id_;
          Cfg = other.cfg_ != null ? other.Cfg.Clone() : null;
          label_ = other.label_;
          role_ = other.role_;
          custom_ = other.custom_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Task Clone() {
          return new Task(this);
        }

        /// <summary>Field number for the "id" field.</summary>
        public const int IdFieldNumber = 15;
        /// <summary>
        /// Field 15 needs tag 122, that is (15 &lt;&lt; 3) | 2, which still fits in one byte. The
        /// one-byte cost counted in CalculateSize therefore still holds.
        /// </summary>
        private string id_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Id {
          get { return id_; }
          set {
            id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "cfg" field.</summary>
        public const int CfgFieldNumber = 2;
        /// <summary>
        /// Null means absent. A TaskConfiguration is created on demand when merging or parsing
        /// meets field 2.
        /// </summary>
        private global::cz.velvolio.proto.scheduler.TaskConfiguration cfg_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::cz.velvolio.proto.scheduler.TaskConfiguration Cfg {
          get { return cfg_; }
          set {
            cfg_ = value;
          }
        }

        /// <summary>Field number for the "label" field.</summary>
        public const int LabelFieldNumber = 3;
        private string label_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Label {
          get { return label_; }
          set {
            label_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "role" field.</summary>
        public const int RoleFieldNumber = 4;
        private string role_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Role {
          get { return role_; }
          set {
            role_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "custom" field.</summary>
        public const int CustomFieldNumber = 6;
        /// <summary>
        /// False is the default and is not written, so only true ever shows up in the output.
        /// </summary>
        private bool custom_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Custom {
          get { return custom_; }
          set {
            custom_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override bool Equals(object other) {
          return Equals(other as Task);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Equals(Task other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (Id != other.Id) return false;
          // object.Equals treats two null configurations as equal, and otherwise calls
          // TaskConfiguration's own Equals.
          if (!object.Equals(Cfg, other.Cfg)) return false;
          if (Label != other.Label) return false;
          if (Role != other.Role) return false;
          if (Custom != other.Custom) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetHashCode() {
          int hash = 1;
          if (Id.Length != 0) hash ^= Id.GetHashCode();
          if (cfg_ != null) hash ^= Cfg.GetHashCode();
          if (Label.Length != 0) hash ^= Label.GetHashCode();
          if (Role.Length != 0) hash ^= Role.GetHashCode();
          // A false Custom adds nothing, so an unset Custom and a false Custom hash alike.
          if (Custom != false) hash ^= Custom.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output) {
          // Fields are written by field number, 2, 3, 4, 6 and then 15, so Id comes last even
          // though it is declared first. The order in CalculateSize differs, which is harmless
          // because sizes only add up.
          if (cfg_ != null) {
            output.WriteRawTag(18);
            output.WriteMessage(Cfg);
          }
          if (Label.Length != 0) {
            output.WriteRawTag(26);
            output.WriteString(Label);
          }
          if (Role.Length != 0) {
            output.WriteRawTag(34);
            output.WriteString(Role);
          }
          if (Custom != false) {
            // Tag 48 is (6 << 3) | 0, a varint. WriteBool then emits a single byte 1.
            output.WriteRawTag(48);
            output.WriteBool(Custom);
          }
          if (Id.Length != 0) {
            output.WriteRawTag(122);
            output.WriteString(Id);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize() {
          int size = 0;
          if (Id.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Id);
          }
          if (cfg_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(Cfg);
          }
          if (Label.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Label);
          }
          if (Role.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Role);
          }
          if (Custom != false) {
            // One tag byte plus one varint byte for true, so a true Custom always adds exactly 2.
            size += 1 + 1;
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(Task other) {
          if (other == null) {
            return;
          }
          if (other.Id.Length != 0) {
            Id = other.Id;
          }
          if (other.cfg_ != null) {
            // Creates a TaskConfiguration only when other has one, so merging a Task without a
            // configuration leaves cfg_ null.
            if (cfg_ == null) {
              cfg_ = new global::cz.velvolio.proto.scheduler.TaskConfiguration();
            }
            Cfg.MergeFrom(other.Cfg);
          }
          if (other.Label.Length != 0) {
            Label = other.Label;
          }
          if (other.Role.Length != 0) {
            Role = other.Role;
          }
          // Only a true value is copied, so a merge can set Custom to true but never back to
          // false.
          if (other.Custom != false) {
            Custom = other.Custom;
          }
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              default:
                // Tags for fields 1 and 5, and any tag whose wire type does not match its field,
                // end up here.
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                break;
              case 18: {
                if (cfg_ == null) {
                  cfg_ = new global::cz.velvolio.proto.scheduler.TaskConfiguration();
                }
                input.ReadMessage(cfg_);
                break;
              }
              case 26: {
                Label = input.ReadString();
                break;
              }
              case 34: {
                Role = input.ReadString();
                break;
              }
              case 48: {
                Custom = input.ReadBool();
                break;
              }
              case 122: {
                // The last tag-122 value read replaces any earlier one, the same rule that applies
                // to the other string fields.
                Id = input.ReadString();
                break;
              }
            }
          }
        }

      }

    }
    #endregion

  }
  #endregion Messages

}

#endregion Designer generated code
