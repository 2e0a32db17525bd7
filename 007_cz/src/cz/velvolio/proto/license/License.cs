/*
 * Defines the License protocol buffer message. It holds optional Limits, Cluster and
 * VersionedTasks sub-messages, repeated capability and requirement enums, a customer id string and
 * two 64-bit unsigned times. WriteTo and CalculateSize must agree field by field, because the
 * runtime uses the computed size as the length prefix when this message is nested inside another.
 * MergeFrom(CodedInputStream) reads back what WriteTo writes by dispatching on wire tags, while
 * MergeFrom(License) combines two in-memory instances. Scalars at their defaults (empty string,
 * zero) are never written, so after a round trip they look the same as absent fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace cz.velvolio.proto.license {

#region Messages
/// <summary>
/// Licence seldetixu
/// </summary>
public sealed partial class License : pb::IMessage<License> {
  /// <summary>
  /// Parser shared by all callers; its factory gives each parse a fresh, empty License to fill.
  /// </summary>
  private static readonly pb::MessageParser<License> _parser = new pb::MessageParser<License>(() => new License());
  /// <summary>
  /// Keeps fields read from the wire whose tags this class does not recognise, so WriteTo can emit
  /// them again; stays null until the first such field appears.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<License> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 4 is the fifth message type in the file descriptor held by LicenseReflection; it must
    // follow the message order there, or reflection will describe the wrong type.
    get { return global::cz.velvolio.proto.license.LicenseReflection.Descriptor.MessageTypes[4]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public License() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public License(License other) : this() {
    // Deep copy: each non-null sub-message is cloned rather than shared, so edits to the copy do
    // not reach the original, and a null sub-message stays null.
    Limits = other.limits_ != null ? other.Limits.Clone() : null;
    Cluster = other.cluster_ != null ? other.Cluster.Clone() : null;
    Tasks = other.tasks_ != null ? other.Tasks.Clone() : null;
    // Repeated fields are readonly and have no setter, so their clones go straight into the
    // backing fields.
    capabilities_ = other.capabilities_.Clone();
    requirements_ = other.requirements_.Clone();
    // Strings are immutable and ulongs are values, so plain assignment is enough here.
    customerId_ = other.customerId_;
    created_ = other.created_;
    expire_ = other.expire_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public License Clone() {
    return new License(this);
  }

  /// <summary>Field number for the "limits" field.</summary>
  public const int LimitsFieldNumber = 1;
  /// <summary>
  /// Optional sub-message; null means field 1 is absent, and WriteTo, CalculateSize, GetHashCode
  /// and MergeFrom all skip it then.
  /// </summary>
  private global::cz.velvolio.proto.license.Limits limits_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::cz.velvolio.proto.license.Limits Limits {
    get { return limits_; }
    set {
      limits_ = value;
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

  /// <summary>Field number for the "tasks" field.</summary>
  public const int TasksFieldNumber = 4;
  private global::cz.velvolio.proto.license.VersionedTasks tasks_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::cz.velvolio.proto.license.VersionedTasks Tasks {
    get { return tasks_; }
    set {
      tasks_ = value;
    }
  }

  /// <summary>Field number for the "capabilities" field.</summary>
  public const int CapabilitiesFieldNumber = 7;
  /// <summary>
  /// Codec tag 58 is (7 &lt;&lt; 3) | 2, field 7 with the length-delimited wire type, so the enum
  /// values are written packed into one record; the lambdas convert between the enum and its
  /// integer wire form.
  /// </summary>
  private static readonly pb::FieldCodec<global::cz.velvolio.proto.license.Client.Types.Capabilities.Types.Capability> _repeated_capabilities_codec
      = pb::FieldCodec.ForEnum(58, x => (int) x, x => (global::cz.velvolio.proto.license.Client.Types.Capabilities.Types.Capability) x);
  private readonly pbc::RepeatedField<global::cz.velvolio.proto.license.Client.Types.Capabilities.Types.Capability> capabilities_ = new pbc::RepeatedField<global::cz.velvolio.proto.license.Client.Types.Capabilities.Types.Capability>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<global::cz.velvolio.proto.license.Client.Types.Capabilities.Types.Capability> Capabilities {
    get { return capabilities_; }
  }

  /// <summary>Field number for the "requirements" field.</summary>
  public const int RequirementsFieldNumber = 8;
  /// <summary>
  /// Same scheme as capabilities for field 8: (8 &lt;&lt; 3) | 2 = 66 selects packed encoding.
  /// </summary>
  private static readonly pb::FieldCodec<global::cz.velvolio.proto.license.Client.Types.Requirements.Types.Requirement> _repeated_requirements_codec
      = pb::FieldCodec.ForEnum(66, x => (int) x, x => (global::cz.velvolio.proto.license.Client.Types.Requirements.Types.Requirement) x);
  private readonly pbc::RepeatedField<global::cz.velvolio.proto.license.Client.Types.Requirements.Types.Requirement> requirements_ = new pbc::RepeatedField<global::cz.velvolio.proto.license.Client.Types.Requirements.Types.Requirement>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<global::cz.velvolio.proto.license.Client.Types.Requirements.Types.Requirement> Requirements {
    get { return requirements_; }
  }

  /// <summary>Field number for the "customer_id" field.</summary>
  public const int CustomerIdFieldNumber = 13;
  private string customerId_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string CustomerId {
    get { return customerId_; }
    set {
      // Null throws; the empty string is the default and means no customer id is set.
      customerId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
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
    // Any argument that is not a License becomes null through the as cast, so the typed overload
    // returns false.
    return Equals(other as License);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(License other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals treats two null sub-messages as equal and a null against a non-null as
    // different, before calling the sub-message's own Equals.
    if (!object.Equals(Limits, other.Limits)) return false;
    if (!object.Equals(Cluster, other.Cluster)) return false;
    if (!object.Equals(Tasks, other.Tasks)) return false;
    // RepeatedField equality compares element by element in order, so the same capabilities in a
    // different order make the messages unequal.
    if(!capabilities_.Equals(other.capabilities_)) return false;
    if(!requirements_.Equals(other.requirements_)) return false;
    if (CustomerId != other.CustomerId) return false;
    if (Created != other.Created) return false;
    if (Expire != other.Expire) return false;
    // Unknown fields count too: two messages that differ only in unrecognised wire data are not
    // equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each set field; null sub-messages and default scalars
    // are skipped and contribute nothing.
    int hash = 1;
    if (limits_ != null) hash ^= Limits.GetHashCode();
    if (cluster_ != null) hash ^= Cluster.GetHashCode();
    if (tasks_ != null) hash ^= Tasks.GetHashCode();
    hash ^= capabilities_.GetHashCode();
    hash ^= requirements_.GetHashCode();
    if (CustomerId.Length != 0) hash ^= CustomerId.GetHashCode();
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
    // Each raw tag is (field number << 3) | wire type; for limits, (1 << 3) | 2 = 10 marks a
    // length-delimited sub-message, and WriteMessage then writes its length followed by its bytes.
    if (limits_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(Limits);
    }
    if (cluster_ != null) {
      output.WriteRawTag(18);
      output.WriteMessage(Cluster);
    }
    if (tasks_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(Tasks);
    }
    // Repeated enums go out through their codecs; an empty list writes nothing.
    capabilities_.WriteTo(output, _repeated_capabilities_codec);
    requirements_.WriteTo(output, _repeated_requirements_codec);
    // CustomerId uses tag 106 = (13 << 3) | 2; an empty string is skipped.
    if (CustomerId.Length != 0) {
      output.WriteRawTag(106);
      output.WriteString(CustomerId);
    }
    // Times use varint wire type 0: Created is (14 << 3) | 0 = 112 and Expire is (15 << 3) | 0 =
    // 120; zero is not written.
    if (Created != 0UL) {
      output.WriteRawTag(112);
      output.WriteUInt64(Created);
    }
    if (Expire != 0UL) {
      output.WriteRawTag(120);
      output.WriteUInt64(Expire);
    }
    // Unrecognised fields captured while reading are appended last, so a message that is read and
    // rewritten keeps data this class does not understand.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (limits_ != null) {
      // The 1 is the tag byte: every tag here is below 128, so it fits in a single varint byte;
      // ComputeMessageSize adds the length prefix and the sub-message's own size.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Limits);
    }
    if (cluster_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Cluster);
    }
    if (tasks_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Tasks);
    }
    // For packed repeated fields this covers the tag, the length prefix and all values, or zero
    // when the list is empty.
    size += capabilities_.CalculateSize(_repeated_capabilities_codec);
    size += requirements_.CalculateSize(_repeated_requirements_codec);
    if (CustomerId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(CustomerId);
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
  public void MergeFrom(License other) {
    // A null source is ignored rather than rejected.
    if (other == null) {
      return;
    }
    // Sub-messages are merged field by field, not replaced; a missing local one is created first
    // so the merge has a target.
    if (other.limits_ != null) {
      if (limits_ == null) {
        limits_ = new global::cz.velvolio.proto.license.Limits();
      }
      Limits.MergeFrom(other.Limits);
    }
    if (other.cluster_ != null) {
      if (cluster_ == null) {
        cluster_ = new global::cz.velvolio.proto.license.Cluster();
      }
      Cluster.MergeFrom(other.Cluster);
    }
    if (other.tasks_ != null) {
      if (tasks_ == null) {
        tasks_ = new global::cz.velvolio.proto.license.VersionedTasks();
      }
      Tasks.MergeFrom(other.Tasks);
    }
    // Repeated values are appended, so merging the same source twice duplicates its entries.
    capabilities_.Add(other.capabilities_);
    requirements_.Add(other.requirements_);
    // Only non-default scalars overwrite: a source with an empty customer id or zero times leaves
    // the current values in place.
    if (other.CustomerId.Length != 0) {
      CustomerId = other.CustomerId;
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
    // ReadTag returns 0 at the end of the input, which ends the loop; each case consumes exactly
    // the value for its tag.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Unrecognised tags are kept, not dropped, so WriteTo can reproduce them.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        // A repeated occurrence of a sub-message tag merges into the existing instance instead of
        // replacing it.
        case 10: {
          if (limits_ == null) {
            limits_ = new global::cz.velvolio.proto.license.Limits();
          }
          input.ReadMessage(limits_);
          break;
        }
        case 18: {
          if (cluster_ == null) {
            cluster_ = new global::cz.velvolio.proto.license.Cluster();
          }
          input.ReadMessage(cluster_);
          break;
        }
        case 34: {
          if (tasks_ == null) {
            tasks_ = new global::cz.velvolio.proto.license.VersionedTasks();
          }
          input.ReadMessage(tasks_);
          break;
        }
        // Tag 58 is the packed form and 56 = (7 << 3) | 0 the unpacked one; both are accepted and
        // appended to the same list.
        case 58:
        case 56: {
          capabilities_.AddEntriesFrom(input, _repeated_capabilities_codec);
          break;
        }
        case 66:
        case 64: {
          requirements_.AddEntriesFrom(input, _repeated_requirements_codec);
          break;
        }
        case 106: {
          // For scalars the last occurrence on the wire wins.
          CustomerId = input.ReadString();
          break;
        }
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

}
#endregion

}

#endregion Designer generated code
