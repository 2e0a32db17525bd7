/*
 * Defines the LicenseInfo protocol buffer message, which carries a State enum, optional Cluster
 * and Limits sub-messages, customer id and tasks version strings, and two 64-bit unsigned times.
 * Unlike License it has no repeated fields and keeps a version string in place of a task set.
 * Created and Expire keep field numbers 14 and 15, but the other fields are numbered differently
 * from License. WriteTo and CalculateSize must stay in step, and MergeFrom(CodedInputStream) reads
 * back what WriteTo writes. Values at their defaults (Unknown state, empty strings, zero) are left
 * out of the wire form and the hash.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace cz.velvolio.proto.license {

#region Messages
public sealed partial class LicenseInfo : pb::IMessage<LicenseInfo> {
  /// <summary>
  /// Parser shared by all callers; each parse starts from a new, empty LicenseInfo.
  /// </summary>
  private static readonly pb::MessageParser<LicenseInfo> _parser = new pb::MessageParser<LicenseInfo>(() => new LicenseInfo());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<LicenseInfo> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 5 is the sixth message type in LicenseReflection's file descriptor, next after License
    // at index 4; the index must follow the message order there.
    get { return global::cz.velvolio.proto.license.LicenseReflection.Descriptor.MessageTypes[5]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public LicenseInfo() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public LicenseInfo(LicenseInfo other) : this() {
    // Copies the enum and scalars by value and clones each non-null sub-message, so the new
    // instance shares no mutable state with the original.
    state_ = other.state_;
    Cluster = other.cluster_ != null ? other.Cluster.Clone() : null;
    Limits = other.limits_ != null ? other.Limits.Clone() : null;
    customerId_ = other.customerId_;
    tasksVersion_ = other.tasksVersion_;
    created_ = other.created_;
    expire_ = other.expire_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public LicenseInfo Clone() {
    return new LicenseInfo(this);
  }

  /// <summary>Field number for the "state" field.</summary>
  public const int StateFieldNumber = 1;
  /// <summary>
  /// Starts as 0, which is State.Unknown; this default is never written to the wire.
  /// </summary>
  private global::cz.velvolio.proto.license.LicenseInfo.Types.State state_ = 0;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::cz.velvolio.proto.license.LicenseInfo.Types.State State {
    get { return state_; }
    set {
      state_ = value;
    }
  }

  /// <summary>Field number for the "cluster" field.</summary>
  public const int ClusterFieldNumber = 2;
  private global::cz.velvolio.proto.license.Cluster cluster_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::cz.velvolio.proto.license.Cluster Cluster {
    get { return cluster_; }
    set {
      cluster_ = value;
    }
  }

  /// <summary>Field number for the "limits" field.</summary>
  public const int LimitsFieldNumber = 3;
  private global::cz.velvolio.proto.license.Limits limits_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::cz.velvolio.proto.license.Limits Limits {
    get { return limits_; }
    set {
      limits_ = value;
    }
  }

  /// <summary>Field number for the "customer_id" field.</summary>
  public const int CustomerIdFieldNumber = 4;
  private string customerId_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string CustomerId {
    get { return customerId_; }
    set {
      // Null throws; empty is the unset default.
      customerId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "tasks_version" field.</summary>
  public const int TasksVersionFieldNumber = 10;
  /// <summary>
  /// Field 10, written with tag 82 = (10 &lt;&lt; 3) | 2; the gap after field 4 has no effect on
  /// encoding.
  /// </summary>
  private string tasksVersion_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string TasksVersion {
    get { return tasksVersion_; }
    set {
      tasksVersion_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "created" field.</summary>
  public const int CreatedFieldNumber = 14;
  private ulong created_;
  /// <summary>
  /// Časy
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ulong Created {
    get { return created_; }
    set {
      created_ = value;
    }
  }

  /// <summary>Field number for the "expire" field.</summary>
  public const int ExpireFieldNumber = 15;
  private ulong expire_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ulong Expire {
    get { return expire_; }
    set {
      expire_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    // Any object that is not a LicenseInfo, a License included, becomes null here and compares
    // unequal.
    return Equals(other as LicenseInfo);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(LicenseInfo other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Fields are compared in declaration order, stopping at the first difference; sub-messages go
    // through object.Equals, so two nulls are equal.
    if (State != other.State) return false;
    if (!object.Equals(Cluster, other.Cluster)) return false;
    if (!object.Equals(Limits, other.Limits)) return false;
    if (CustomerId != other.CustomerId) return false;
    if (TasksVersion != other.TasksVersion) return false;
    if (Created != other.Created) return false;
    if (Expire != other.Expire) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // The enum hash is added only when State is not Unknown, following the same default-skipping
    // rule as the other fields.
    if (State != 0) hash ^= State.GetHashCode();
    if (cluster_ != null) hash ^= Cluster.GetHashCode();
    if (limits_ != null) hash ^= Limits.GetHashCode();
    if (CustomerId.Length != 0) hash ^= CustomerId.GetHashCode();
    if (TasksVersion.Length != 0) hash ^= TasksVersion.GetHashCode();
    if (Created != 0UL) hash ^= Created.GetHashCode();
    if (Expire != 0UL) hash ^= Expire.GetHashCode();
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
    // State uses tag 8 = (1 << 3) | 0, a varint holding the enum's integer value; Active is
    // written as the tag byte 8 followed by the byte 2.
    if (State != 0) {
      output.WriteRawTag(8);
      output.WriteEnum((int) State);
    }
    if (cluster_ != null) {
      output.WriteRawTag(18);
      output.WriteMessage(Cluster);
    }
    if (limits_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(Limits);
    }
    if (CustomerId.Length != 0) {
      output.WriteRawTag(34);
      output.WriteString(CustomerId);
    }
    // Fields go out in ascending field-number order, 1, 2, 3, 4, 10, 14, 15, so TasksVersion
    // follows CustomerId.
    if (TasksVersion.Length != 0) {
      output.WriteRawTag(82);
      output.WriteString(TasksVersion);
    }
    if (Created != 0UL) {
      output.WriteRawTag(112);
      output.WriteUInt64(Created);
    }
    if (Expire != 0UL) {
      output.WriteRawTag(120);
      output.WriteUInt64(Expire);
    }
    // Unknown fields are written last, after every known field.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (State != 0) {
      // ComputeEnumSize gives the varint length of the enum value; every known tag here is below
      // 128, hence the single extra byte.
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
    }
    if (cluster_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Cluster);
    }
    if (limits_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Limits);
    }
    if (CustomerId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(CustomerId);
    }
    // A string field costs the tag byte, a length prefix and its UTF-8 bytes; an empty version
    // adds nothing because it is not written.
    if (TasksVersion.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(TasksVersion);
    }
    if (Created != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Created);
    }
    if (Expire != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Expire);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(LicenseInfo other) {
    // A null source leaves this instance unchanged.
    if (other == null) {
      return;
    }
    // An Unknown state in the source cannot reset a set State; only a non-default state
    // overwrites.
    if (other.State != 0) {
      State = other.State;
    }
    // Cluster and Limits merge into the existing instances and are created first when absent.
    if (other.cluster_ != null) {
      if (cluster_ == null) {
        cluster_ = new global::cz.velvolio.proto.license.Cluster();
      }
      Cluster.MergeFrom(other.Cluster);
    }
    if (other.limits_ != null) {
      if (limits_ == null) {
        limits_ = new global::cz.velvolio.proto.license.Limits();
      }
      Limits.MergeFrom(other.Limits);
    }
    // Empty strings and zero times in the source do not clear existing values.
    if (other.CustomerId.Length != 0) {
      CustomerId = other.CustomerId;
    }
    if (other.TasksVersion.Length != 0) {
      TasksVersion = other.TasksVersion;
    }
    if (other.Created != 0UL) {
      Created = other.Created;
    }
    if (other.Expire != 0UL) {
      Expire = other.Expire;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Reads tags until ReadTag returns 0 at the end of input; a later occurrence of a scalar tag
    // overwrites an earlier one.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Unrecognised tags are stored as unknown fields so they survive a rewrite.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          // The integer is cast without a range check, so a value outside 0 to 3 is kept as an
          // unnamed State value rather than rejected.
          state_ = (global::cz.velvolio.proto.license.LicenseInfo.Types.State) input.ReadEnum();
          break;
        }
        case 18: {
          // A repeated cluster tag merges into the same instance.
          if (cluster_ == null) {
            cluster_ = new global::cz.velvolio.proto.license.Cluster();
          }
          input.ReadMessage(cluster_);
          break;
        }
        case 26: {
          if (limits_ == null) {
            limits_ = new global::cz.velvolio.proto.license.Limits();
          }
          input.ReadMessage(limits_);
          break;
        }
        // Tag 34 here is customer id as field 4, while in License tag 34 is the tasks sub-message,
        // so bytes of one message cannot be read as the other.
        case 34: {
          CustomerId = input.ReadString();
          break;
        }
        case 82: {
          TasksVersion = input.ReadString();
          break;
        }
        // Created and Expire use the same tags, 112 and 120, as in License.
        case 112: {
          Created = input.ReadUInt64();
          break;
        }
        case 120: {
          Expire = input.ReadUInt64();
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the LicenseInfo message type.</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class Types {
    /// <summary>
    /// Possible values of the state field; the OriginalName attributes keep the schema names, which
    /// JSON formatting uses.
    /// </summary>
    public enum State {
      /// <summary>
      /// Unknown = 0 is the default, seen whenever the field is absent from the input.
      /// </summary>
      [pbr::OriginalName("UNKNOWN")] Unknown = 0,
      [pbr::OriginalName("WAITING")] Waiting = 1,
      [pbr::OriginalName("ACTIVE")] Active = 2,
      [pbr::OriginalName("EXPIRED")] Expired = 3,
    }

  }
  #endregion

}

#endregion Messages

}

#endregion Designer generated code
