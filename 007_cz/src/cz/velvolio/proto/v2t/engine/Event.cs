/*
 * Defines the Event message, its nested Timestamp, Label, Audio and Meta messages, and Meta's
 * nested Confidence message, as Google.Protobuf IMessage types. Each type can copy, compare, hash,
 * size, write and parse itself. Event holds at most one sub-message in a single object slot, with
 * a case enum that says which type the slot holds; Timestamp, Label and Meta use the same one-slot
 * pattern for their own members. Audio and Confidence instead hold plain fields whose zero values
 * are left off the wire. WriteTo and MergeFrom(CodedInputStream) agree on one-byte tags,
 * CalculateSize must count exactly the bytes WriteTo emits, and fields with unrecognised tags are
 * kept and written back after the known ones.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace cz.velvolio.proto.v2t.engine {

#region Messages
/// <summary>
///
/// Events are the units of communication in the engine.  Every client
/// connected is reading the result of each and every event.
/// Event:1
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed partial class Event : pb::IMessage<Event> {
/// <summary>
/// Collects fields read with tags this type does not recognise. It stays null until such a field
/// arrives, so each direct use checks for null first.
/// </summary>
private pb::UnknownFieldSet _unknownFields;

  /// <summary>
  /// Shared parser whose factory creates an empty Event; parsing fills that fresh instance through
  /// MergeFrom(CodedInputStream).
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<Event> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Looks up the schema as the first message type of the engine reflection descriptor. Index 0
    // must stay the position of Event in that schema, or reflection and JSON formatting would
    // describe the wrong message.
    get { return global::cz.velvolio.proto.v2t.engine.EngineReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    // Explicit IMessage implementation, so callers that hold only the interface get the same
    // descriptor as the static property.
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public Event() {
  }

  /// <summary>
  /// Deep copy. The active sub-message is cloned rather than shared, so later edits to the copy's
  /// Timestamp, Label, Audio or Meta leave the source untouched. When the source has no body, no
  /// case matches and the copy's body stays empty.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public Event(Event other) : this() {
    switch (other.BodyCase) {
      case BodyOneofCase.Timestamp:
        Timestamp = other.Timestamp.Clone();
        break;
      case BodyOneofCase.Label:
        Label = other.Label.Clone();
        break;
      case BodyOneofCase.Audio:
        Audio = other.Audio.Clone();
        break;
      case BodyOneofCase.Meta:
        Meta = other.Meta.Clone();
        break;
    }

    // Unknown fields are cloned too, so the copy writes the same bytes as its source.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public Event Clone() {
    return new Event(this);
  }

  /// <summary>Field number for the "timestamp" field.</summary>
  public const int TimestampFieldNumber = 1;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::cz.velvolio.proto.v2t.engine.Event.Types.Timestamp Timestamp {
    // Returns the shared slot only while the case is Timestamp, and null otherwise. Assigning a
    // value replaces any other body that was held, and assigning null sets the case back to None.
    get { return bodyCase_ == BodyOneofCase.Timestamp ? (global::cz.velvolio.proto.v2t.engine.Event.Types.Timestamp) body_ : null; }
    set {
      body_ = value;
      bodyCase_ = value == null ? BodyOneofCase.None : BodyOneofCase.Timestamp;
    }
  }

  /// <summary>Field number for the "label" field.</summary>
  public const int LabelFieldNumber = 2;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::cz.velvolio.proto.v2t.engine.Event.Types.Label Label {
    // Follows the same one-slot rule as Timestamp. For example, if Audio was set earlier, setting
    // Label makes Audio read null afterwards.
    get { return bodyCase_ == BodyOneofCase.Label ? (global::cz.velvolio.proto.v2t.engine.Event.Types.Label) body_ : null; }
    set {
      body_ = value;
      bodyCase_ = value == null ? BodyOneofCase.None : BodyOneofCase.Label;
    }
  }

  /// <summary>Field number for the "audio" field.</summary>
  public const int AudioFieldNumber = 3;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::cz.velvolio.proto.v2t.engine.Event.Types.Audio Audio {
    // Follows the same one-slot rule: a non-null value makes Audio the active case, and null
    // clears the body.
    get { return bodyCase_ == BodyOneofCase.Audio ? (global::cz.velvolio.proto.v2t.engine.Event.Types.Audio) body_ : null; }
    set {
      body_ = value;
      bodyCase_ = value == null ? BodyOneofCase.None : BodyOneofCase.Audio;
    }
  }

  /// <summary>Field number for the "meta" field.</summary>
  public const int MetaFieldNumber = 4;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::cz.velvolio.proto.v2t.engine.Event.Types.Meta Meta {
    // Follows the same one-slot rule: a non-null value makes Meta the active case, and null clears
    // the body.
    get { return bodyCase_ == BodyOneofCase.Meta ? (global::cz.velvolio.proto.v2t.engine.Event.Types.Meta) body_ : null; }
    set {
      body_ = value;
      bodyCase_ = value == null ? BodyOneofCase.None : BodyOneofCase.Meta;
    }
  }

  /// <summary>
  /// Single storage slot for whichever of the four sub-messages is active. bodyCase_ decides which
  /// type the getters cast it to, so each setter updates both together.
  /// </summary>
  private object body_;
  /// <summary>Enum of possible cases for the "body" oneof.</summary>
  public enum BodyOneofCase {
    /// <summary>
    /// Case values 1 to 4 equal the field numbers of the members. None means no body is held, which
    /// is the state of a new Event.
    /// </summary>
    None = 0,
    Timestamp = 1,
    Label = 2,
    Audio = 3,
    Meta = 4,
  }
  /// <summary>
  /// Starts as None, because that is the default value of the enum.
  /// </summary>
  private BodyOneofCase bodyCase_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public BodyOneofCase BodyCase {
    get { return bodyCase_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void ClearBody() {
    // Resets both the case and the slot, so every body getter then returns null and WriteTo emits
    // no body field.
    bodyCase_ = BodyOneofCase.None;
    body_ = null;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as Event);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(Event other) {
    // A null argument is never equal. The same instance is always equal, which skips the field
    // checks.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals treats two nulls as equal and otherwise calls the sub-message's own Equals, so
    // bodies compare by content. Inactive members read null on both sides and pass this check.
    if (!object.Equals(Timestamp, other.Timestamp)) return false;
    if (!object.Equals(Label, other.Label)) return false;
    if (!object.Equals(Audio, other.Audio)) return false;
    if (!object.Equals(Meta, other.Meta)) return false;
    // The case is compared after the members, so two Events also need the same active case to be
    // equal.
    if (BodyCase != other.BodyCase) return false;
    // Resolves to the static object.Equals, so two null unknown-field sets count as equal and a
    // null set against a non-null one does not.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the active member's hash and the case number, so equal messages hash
    // alike. For example, an Event with no body and no unknown fields gives 1 ^ 0 = 1.
    int hash = 1;
    if (bodyCase_ == BodyOneofCase.Timestamp) hash ^= Timestamp.GetHashCode();
    if (bodyCase_ == BodyOneofCase.Label) hash ^= Label.GetHashCode();
    if (bodyCase_ == BodyOneofCase.Audio) hash ^= Audio.GetHashCode();
    if (bodyCase_ == BodyOneofCase.Meta) hash ^= Meta.GetHashCode();
    hash ^= (int) bodyCase_;
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    // Produces JSON text of the message for logging and debugging.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    // Only the branch that matches bodyCase_ runs, so at most one body field is written. Each tag
    // byte is (field number << 3) | wire type. Here 10 = 1<<3 | 2, and wire type 2 means
    // length-delimited.
    if (bodyCase_ == BodyOneofCase.Timestamp) {
      output.WriteRawTag(10);
      // WriteMessage writes the sub-message's length and then its bytes.
      output.WriteMessage(Timestamp);
    }
    if (bodyCase_ == BodyOneofCase.Label) {
      // Tag 18 = 2<<3 | 2 marks field 2, length-delimited.
      output.WriteRawTag(18);
      output.WriteMessage(Label);
    }
    if (bodyCase_ == BodyOneofCase.Audio) {
      // Tag 26 = 3<<3 | 2 marks field 3.
      output.WriteRawTag(26);
      output.WriteMessage(Audio);
    }
    if (bodyCase_ == BodyOneofCase.Meta) {
      // Tag 34 = 4<<3 | 2 marks field 4.
      output.WriteRawTag(34);
      output.WriteMessage(Meta);
    }
    if (_unknownFields != null) {
      // Unknown fields are written last, after the known field, so they survive a parse-and-write
      // round trip.
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    // Must agree byte for byte with WriteTo. Each 1 is the single tag byte, which is enough
    // because these field numbers encode in one byte. ComputeMessageSize includes the length
    // prefix. For example, a Timestamp body of 3 bytes gives 1 + (1 + 3) = 5.
    int size = 0;
    if (bodyCase_ == BodyOneofCase.Timestamp) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Timestamp);
    }
    if (bodyCase_ == BodyOneofCase.Label) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Label);
    }
    if (bodyCase_ == BodyOneofCase.Audio) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Audio);
    }
    if (bodyCase_ == BodyOneofCase.Meta) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Meta);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(Event other) {
    // Merging from a null source does nothing.
    if (other == null) {
      return;
    }
    // A source with no body matches no case, so only its unknown fields are merged in.
    switch (other.BodyCase) {
      case BodyOneofCase.Timestamp:
        // The getter reads null both when nothing is set and when another case is active. In both
        // situations a new, empty Timestamp is created, and assigning it replaces any other body
        // before the merge copies the source's fields in.
        if (Timestamp == null) {
          Timestamp = new global::cz.velvolio.proto.v2t.engine.Event.Types.Timestamp();
        }
        // Merges field by field into this Event's own Timestamp instead of replacing it, so values
        // the source leaves unset are kept.
        Timestamp.MergeFrom(other.Timestamp);
        break;
      case BodyOneofCase.Label:
        // The same rule applies to Label: an existing Label is merged into, and any other case is
        // replaced.
        if (Label == null) {
          Label = new global::cz.velvolio.proto.v2t.engine.Event.Types.Label();
        }
        Label.MergeFrom(other.Label);
        break;
      case BodyOneofCase.Audio:
        // The same rule applies to Audio; merging into an existing Audio keeps its non-zero fields
        // that the source leaves at zero.
        if (Audio == null) {
          Audio = new global::cz.velvolio.proto.v2t.engine.Event.Types.Audio();
        }
        Audio.MergeFrom(other.Audio);
        break;
      case BodyOneofCase.Meta:
        // The same rule applies to Meta.
        if (Meta == null) {
          Meta = new global::cz.velvolio.proto.v2t.engine.Event.Types.Meta();
        }
        Meta.MergeFrom(other.Meta);
        break;
    }

    // Unknown fields from both sides are combined into this Event.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    // Reads tag after tag until ReadTag returns 0, which ends the loop at the end of the input.
    // Each recognised tag updates its member; any other tag is passed with the stream to
    // MergeFieldFrom, which reads that field and stores it among the unknown fields.
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          global::cz.velvolio.proto.v2t.engine.Event.Types.Timestamp subBuilder = new global::cz.velvolio.proto.v2t.engine.Event.Types.Timestamp();
          // If the same member is already active, its current content is merged into the new
          // builder first, so a field sent in several parts combines. If a different case was
          // active, it is dropped when the builder is assigned.
          if (bodyCase_ == BodyOneofCase.Timestamp) {
            subBuilder.MergeFrom(Timestamp);
          }
          // Reads the length prefix and then fills subBuilder from exactly that many bytes.
          input.ReadMessage(subBuilder);
          // Assigning through the property also sets the case, which replaces any other body.
          Timestamp = subBuilder;
          break;
        }
        case 18: {
          // Field 2 follows the same rule as field 1: an active Label is carried into the builder,
          // and any other case is replaced.
          global::cz.velvolio.proto.v2t.engine.Event.Types.Label subBuilder = new global::cz.velvolio.proto.v2t.engine.Event.Types.Label();
          if (bodyCase_ == BodyOneofCase.Label) {
            subBuilder.MergeFrom(Label);
          }
          input.ReadMessage(subBuilder);
          Label = subBuilder;
          break;
        }
        case 26: {
          // Field 3 follows the same rule for Audio.
          global::cz.velvolio.proto.v2t.engine.Event.Types.Audio subBuilder = new global::cz.velvolio.proto.v2t.engine.Event.Types.Audio();
          if (bodyCase_ == BodyOneofCase.Audio) {
            subBuilder.MergeFrom(Audio);
          }
          input.ReadMessage(subBuilder);
          Audio = subBuilder;
          break;
        }
        case 34: {
          // Field 4 follows the same rule for Meta.
          global::cz.velvolio.proto.v2t.engine.Event.Types.Meta subBuilder = new global::cz.velvolio.proto.v2t.engine.Event.Types.Meta();
          if (bodyCase_ == BodyOneofCase.Meta) {
            subBuilder.MergeFrom(Meta);
          }
          input.ReadMessage(subBuilder);
          Meta = subBuilder;
          break;
        }
      }
    }
  }

  /// <summary>
  /// Built once per type; its factory gives each parse a fresh, empty Event.
  /// </summary>
  private static readonly pb::MessageParser<Event> _parser = new pb::MessageParser<Event>(() => new Event());

  #region Nested types
  /// <summary>Container for nested types declared in the Event message type.</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class Types {
    /// <summary>
    ///
    /// Timestamp:meta of timestamp: recovery-point or actual timestamp
    /// </summary>
    public sealed partial class Timestamp : pb::IMessage<Timestamp> {
    /// <summary>
    /// Plays the same role as Event's unknown field set: it stays null until an unrecognised tag is
    /// read.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static pb::MessageParser<Timestamp> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static pbr::MessageDescriptor Descriptor {
        // Resolves as the first nested type of Event's descriptor.
        get { return global::cz.velvolio.proto.v2t.engine.Event.Descriptor.NestedTypes[0]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Timestamp() {
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Timestamp(Timestamp other) : this() {
        // Copies only the active value. Values of ulong are copied by value, so no Clone call is
        // needed.
        switch (other.ValueCase) {
          case ValueOneofCase.Timestamp_:
            Timestamp_ = other.Timestamp_;
            break;
          case ValueOneofCase.Recovery:
            Recovery = other.Recovery;
            break;
        }

        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Timestamp Clone() {
        return new Timestamp(this);
      }

      /// <summary>Field number for the "timestamp" field.</summary>
      public const int Timestamp_FieldNumber = 1;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public ulong Timestamp_ {
        // Reads 0 unless Timestamp_ is the active case.
        get { return valueCase_ == ValueOneofCase.Timestamp_ ? (ulong) value_ : 0UL; }
        set {
          value_ = value;
          // The setter always sets the case, even for 0. So Timestamp_ = 0 differs from holding no
          // value: ValueCase becomes Timestamp_, and WriteTo still writes the field.
          valueCase_ = ValueOneofCase.Timestamp_;
        }
      }

      /// <summary>Field number for the "recovery" field.</summary>
      public const int RecoveryFieldNumber = 2;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public ulong Recovery {
        // Shares value_ with Timestamp_. For example, setting Recovery = 5 after Timestamp_ = 9
        // makes Timestamp_ read 0.
        get { return valueCase_ == ValueOneofCase.Recovery ? (ulong) value_ : 0UL; }
        set {
          value_ = value;
          valueCase_ = ValueOneofCase.Recovery;
        }
      }

      /// <summary>
      /// Holds the active ulong in boxed form. Each getter unboxes it as ulong, so only ulong
      /// values are ever stored here.
      /// </summary>
      private object value_;
      /// <summary>Enum of possible cases for the "value" oneof.</summary>
      public enum ValueOneofCase {
        None = 0,
        Timestamp_ = 1,
        Recovery = 2,
      }
      private ValueOneofCase valueCase_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public ValueOneofCase ValueCase {
        get { return valueCase_; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void ClearValue() {
        // Resets the case and the slot, so both getters then read 0 and nothing is written for the
        // oneof.
        valueCase_ = ValueOneofCase.None;
        value_ = null;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override bool Equals(object other) {
        return Equals(other as Timestamp);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public bool Equals(Timestamp other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        // Inactive members read 0, so these two checks cannot tell an empty Timestamp from one
        // with Timestamp_ = 0. The ValueCase comparison separates them.
        if (Timestamp_ != other.Timestamp_) return false;
        if (Recovery != other.Recovery) return false;
        if (ValueCase != other.ValueCase) return false;
        return Equals(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override int GetHashCode() {
        // XORs in the active value's hash and the case number. For example, Recovery = 0 gives 1 ^
        // 0 ^ 2 = 3, while an empty Timestamp gives 1.
        int hash = 1;
        if (valueCase_ == ValueOneofCase.Timestamp_) hash ^= Timestamp_.GetHashCode();
        if (valueCase_ == ValueOneofCase.Recovery) hash ^= Recovery.GetHashCode();
        hash ^= (int) valueCase_;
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
        // Tags 8 = 1<<3 | 0 and 16 = 2<<3 | 0 mark varint fields 1 and 2. A zero value is still
        // written when its case is set, unlike Audio's plain fields.
        if (valueCase_ == ValueOneofCase.Timestamp_) {
          output.WriteRawTag(8);
          output.WriteUInt64(Timestamp_);
        }
        if (valueCase_ == ValueOneofCase.Recovery) {
          output.WriteRawTag(16);
          output.WriteUInt64(Recovery);
        }
        if (_unknownFields != null) {
          _unknownFields.WriteTo(output);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int CalculateSize() {
        // ComputeUInt64Size returns the varint length: 1 byte up to 127, 2 bytes up to 16383, and
        // up to 10 bytes for the largest ulong. For example, Recovery = 300 totals 1 + 2 = 3
        // bytes.
        int size = 0;
        if (valueCase_ == ValueOneofCase.Timestamp_) {
          size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Timestamp_);
        }
        if (valueCase_ == ValueOneofCase.Recovery) {
          size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Recovery);
        }
        if (_unknownFields != null) {
          size += _unknownFields.CalculateSize();
        }
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void MergeFrom(Timestamp other) {
        // Merging from a null source does nothing.
        if (other == null) {
          return;
        }
        // Copies the source's active value and switches this message to that case. A source with
        // no value leaves the current one in place.
        switch (other.ValueCase) {
          case ValueOneofCase.Timestamp_:
            Timestamp_ = other.Timestamp_;
            break;
          case ValueOneofCase.Recovery:
            Recovery = other.Recovery;
            break;
        }

        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void MergeFrom(pb::CodedInputStream input) {
        uint tag;
        // When both tags appear in the input, the one read last decides the case, because each
        // assignment overwrites value_ and valueCase_.
        while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
            default:
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
              break;
            case 8: {
              Timestamp_ = input.ReadUInt64();
              break;
            }
            case 16: {
              Recovery = input.ReadUInt64();
              break;
            }
          }
        }
      }

      /// <summary>
      /// Built once; its factory gives each parse a fresh, empty Timestamp.
      /// </summary>
      private static readonly pb::MessageParser<Timestamp> _parser = new pb::MessageParser<Timestamp>(() => new Timestamp());
    }

    /// <summary>
    ///////////////////////////////////////////
    /// Labels
    /// </summary>
    public sealed partial class Label : pb::IMessage<Label> {
    private pb::UnknownFieldSet _unknownFields;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static pb::MessageParser<Label> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static pbr::MessageDescriptor Descriptor {
        // Resolves as the second nested type of Event's descriptor.
        get { return global::cz.velvolio.proto.v2t.engine.Event.Descriptor.NestedTypes[1]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Label() {
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Label(Label other) : this() {
        // Copies the active string by reference, which is enough because .NET strings are
        // immutable.
        switch (other.LabelCase) {
          case LabelOneofCase.Item:
            Item = other.Item;
            break;
          case LabelOneofCase.Plus:
            Plus = other.Plus;
            break;
          case LabelOneofCase.Noise:
            Noise = other.Noise;
            break;
        }

        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Label Clone() {
        return new Label(this);
      }

      /// <summary>Field number for the "item" field.</summary>
      public const int ItemFieldNumber = 1;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public string Item {
        // Reads an empty string unless Item is the active case.
        get { return labelCase_ == LabelOneofCase.Item ? (string) label_ : ""; }
        set {
          // CheckNotNull throws ArgumentNullException on null, so a label is cleared only through
          // ClearLabel. An empty string is accepted and still makes Item the active case.
          label_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          labelCase_ = LabelOneofCase.Item;
        }
      }

      /// <summary>Field number for the "plus" field.</summary>
      public const int PlusFieldNumber = 2;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public string Plus {
        // Shares label_ with Item and Noise; setting Plus makes both of them read an empty string.
        get { return labelCase_ == LabelOneofCase.Plus ? (string) label_ : ""; }
        set {
          label_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          labelCase_ = LabelOneofCase.Plus;
        }
      }

      /// <summary>Field number for the "noise" field.</summary>
      public const int NoiseFieldNumber = 3;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public string Noise {
        // Follows the same rule: a non-null string makes Noise the active case.
        get { return labelCase_ == LabelOneofCase.Noise ? (string) label_ : ""; }
        set {
          label_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          labelCase_ = LabelOneofCase.Noise;
        }
      }

      /// <summary>
      /// Holds the active string in a single slot; labelCase_ says which of the three it is.
      /// </summary>
      private object label_;
      /// <summary>Enum of possible cases for the "label" oneof.</summary>
      public enum LabelOneofCase {
        None = 0,
        Item = 1,
        Plus = 2,
        Noise = 3,
      }
      private LabelOneofCase labelCase_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public LabelOneofCase LabelCase {
        get { return labelCase_; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void ClearLabel() {
        // After this call all three getters read an empty string, and WriteTo emits none of them.
        labelCase_ = LabelOneofCase.None;
        label_ = null;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override bool Equals(object other) {
        return Equals(other as Label);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public bool Equals(Label other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        // Strings compare by value. Inactive members read an empty string, so an empty Label and
        // one with Item = "" pass all three checks, and the LabelCase test decides.
        if (Item != other.Item) return false;
        if (Plus != other.Plus) return false;
        if (Noise != other.Noise) return false;
        if (LabelCase != other.LabelCase) return false;
        return Equals(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override int GetHashCode() {
        // XORs in the active string's hash and the case number.
        int hash = 1;
        if (labelCase_ == LabelOneofCase.Item) hash ^= Item.GetHashCode();
        if (labelCase_ == LabelOneofCase.Plus) hash ^= Plus.GetHashCode();
        if (labelCase_ == LabelOneofCase.Noise) hash ^= Noise.GetHashCode();
        hash ^= (int) labelCase_;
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
        // Tags 10, 18 and 26 are fields 1 to 3 with wire type 2. WriteString writes the UTF-8 byte
        // length and then the bytes.
        if (labelCase_ == LabelOneofCase.Item) {
          output.WriteRawTag(10);
          output.WriteString(Item);
        }
        if (labelCase_ == LabelOneofCase.Plus) {
          output.WriteRawTag(18);
          output.WriteString(Plus);
        }
        if (labelCase_ == LabelOneofCase.Noise) {
          output.WriteRawTag(26);
          output.WriteString(Noise);
        }
        if (_unknownFields != null) {
          _unknownFields.WriteTo(output);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int CalculateSize() {
        // ComputeStringSize counts the length prefix plus the UTF-8 byte count, not the char
        // count. For example, Item = "abc" totals 1 + 1 + 3 = 5.
        int size = 0;
        if (labelCase_ == LabelOneofCase.Item) {
          size += 1 + pb::CodedOutputStream.ComputeStringSize(Item);
        }
        if (labelCase_ == LabelOneofCase.Plus) {
          size += 1 + pb::CodedOutputStream.ComputeStringSize(Plus);
        }
        if (labelCase_ == LabelOneofCase.Noise) {
          size += 1 + pb::CodedOutputStream.ComputeStringSize(Noise);
        }
        if (_unknownFields != null) {
          size += _unknownFields.CalculateSize();
        }
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void MergeFrom(Label other) {
        if (other == null) {
          return;
        }
        // Copies the source's active string and switches this Label to that case. A source with no
        // case leaves this one unchanged.
        switch (other.LabelCase) {
          case LabelOneofCase.Item:
            Item = other.Item;
            break;
          case LabelOneofCase.Plus:
            Plus = other.Plus;
            break;
          case LabelOneofCase.Noise:
            Noise = other.Noise;
            break;
        }

        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void MergeFrom(pb::CodedInputStream input) {
        uint tag;
        // When several label tags arrive, the last one read decides the case and the value.
        // ReadString decodes the UTF-8 bytes.
        while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
            default:
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
              break;
            case 10: {
              Item = input.ReadString();
              break;
            }
            case 18: {
              Plus = input.ReadString();
              break;
            }
            case 26: {
              Noise = input.ReadString();
              break;
            }
          }
        }
      }

      /// <summary>
      /// Built once; its factory gives each parse a fresh, empty Label.
      /// </summary>
      private static readonly pb::MessageParser<Label> _parser = new pb::MessageParser<Label>(() => new Label());
    }

    public sealed partial class Audio : pb::IMessage<Audio> {
    private pb::UnknownFieldSet _unknownFields;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static pb::MessageParser<Audio> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static pbr::MessageDescriptor Descriptor {
        // Resolves as the third nested type of Event's descriptor.
        get { return global::cz.velvolio.proto.v2t.engine.Event.Descriptor.NestedTypes[2]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Audio() {
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Audio(Audio other) : this() {
        // Shares the ByteString reference. ByteString is immutable in Google.Protobuf, so the copy
        // and the source cannot affect each other.
        body_ = other.body_;
        offset_ = other.offset_;
        duration_ = other.duration_;
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Audio Clone() {
        return new Audio(this);
      }

      /// <summary>Field number for the "body" field.</summary>
      public const int BodyFieldNumber = 1;
      /// <summary>
      /// Starts as ByteString.Empty, and the setter rejects null, so Body is never null and
      /// Body.Length can be read without a check.
      /// </summary>
      private pb::ByteString body_ = pb::ByteString.Empty;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public pb::ByteString Body {
        get { return body_; }
        set {
          body_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }

      /// <summary>Field number for the "offset" field.</summary>
      public const int OffsetFieldNumber = 5;
      /// <summary>
      /// Field number 5, so its tag on the wire is 5&lt;&lt;3 | 0 = 40.
      /// </summary>
      private ulong offset_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public ulong Offset {
        get { return offset_; }
        set {
          offset_ = value;
        }
      }

      /// <summary>Field number for the "duration" field.</summary>
      public const int DurationFieldNumber = 6;
      /// <summary>
      /// Field number 6, so its tag on the wire is 6&lt;&lt;3 | 0 = 48.
      /// </summary>
      private ulong duration_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public ulong Duration {
        get { return duration_; }
        set {
          duration_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override bool Equals(object other) {
        return Equals(other as Audio);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public bool Equals(Audio other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        // Compares the body bytes by content, then Offset and Duration, then the unknown fields.
        if (Body != other.Body) return false;
        if (Offset != other.Offset) return false;
        if (Duration != other.Duration) return false;
        return Equals(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override int GetHashCode() {
        int hash = 1;
        // Default values add nothing to the hash, so an Audio with an empty Body, zero Offset and
        // zero Duration hashes to 1.
        if (Body.Length != 0) hash ^= Body.GetHashCode();
        if (Offset != 0UL) hash ^= Offset.GetHashCode();
        if (Duration != 0UL) hash ^= Duration.GetHashCode();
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
        // Zero and empty values are skipped. As a result, Offset = 0 written and read back cannot
        // be told apart from an unset Offset.
        if (Body.Length != 0) {
          output.WriteRawTag(10);
          output.WriteBytes(Body);
        }
        if (Offset != 0UL) {
          // Tag 40 carries field 5 as a varint, and tag 48 below carries field 6.
          output.WriteRawTag(40);
          output.WriteUInt64(Offset);
        }
        if (Duration != 0UL) {
          output.WriteRawTag(48);
          output.WriteUInt64(Duration);
        }
        if (_unknownFields != null) {
          _unknownFields.WriteTo(output);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int CalculateSize() {
        // ComputeBytesSize includes the length prefix. For example, a 4-byte Body with Offset = 1
        // totals (1 + 1 + 4) + (1 + 1) = 8.
        int size = 0;
        if (Body.Length != 0) {
          size += 1 + pb::CodedOutputStream.ComputeBytesSize(Body);
        }
        if (Offset != 0UL) {
          size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Offset);
        }
        if (Duration != 0UL) {
          size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Duration);
        }
        if (_unknownFields != null) {
          size += _unknownFields.CalculateSize();
        }
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void MergeFrom(Audio other) {
        if (other == null) {
          return;
        }
        // Only non-default source values overwrite. Merging a source with Offset = 0 keeps this
        // Audio's Offset.
        if (other.Body.Length != 0) {
          Body = other.Body;
        }
        if (other.Offset != 0UL) {
          Offset = other.Offset;
        }
        if (other.Duration != 0UL) {
          Duration = other.Duration;
        }
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void MergeFrom(pb::CodedInputStream input) {
        uint tag;
        // Each field keeps the value of its last occurrence in the input. ReadBytes returns the
        // length-delimited payload as a ByteString.
        while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
            default:
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
              break;
            case 10: {
              Body = input.ReadBytes();
              break;
            }
            case 40: {
              Offset = input.ReadUInt64();
              break;
            }
            case 48: {
              Duration = input.ReadUInt64();
              break;
            }
          }
        }
      }

      /// <summary>
      /// Built once; its factory gives each parse a fresh Audio with default values.
      /// </summary>
      private static readonly pb::MessageParser<Audio> _parser = new pb::MessageParser<Audio>(() => new Audio());
    }

    public sealed partial class Meta : pb::IMessage<Meta> {
    private pb::UnknownFieldSet _unknownFields;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static pb::MessageParser<Meta> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static pbr::MessageDescriptor Descriptor {
        // Resolves as the fourth nested type of Event's descriptor.
        get { return global::cz.velvolio.proto.v2t.engine.Event.Descriptor.NestedTypes[3]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Meta() {
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Meta(Meta other) : this() {
        // Clones an active Confidence so the copy does not share it with the source.
        switch (other.BodyCase) {
          case BodyOneofCase.Confidence:
            Confidence = other.Confidence.Clone();
            break;
        }

        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Meta Clone() {
        return new Meta(this);
      }

      /// <summary>Field number for the "confidence" field.</summary>
      public const int ConfidenceFieldNumber = 1;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::cz.velvolio.proto.v2t.engine.Event.Types.Meta.Types.Confidence Confidence {
        // Reads null unless Confidence is the active case. Assigning null sets the case back to
        // None.
        get { return bodyCase_ == BodyOneofCase.Confidence ? (global::cz.velvolio.proto.v2t.engine.Event.Types.Meta.Types.Confidence) body_ : null; }
        set {
          body_ = value;
          bodyCase_ = value == null ? BodyOneofCase.None : BodyOneofCase.Confidence;
        }
      }

      /// <summary>
      /// Single slot for the oneof. Its only possible member is Confidence.
      /// </summary>
      private object body_;
      /// <summary>Enum of possible cases for the "body" oneof.</summary>
      public enum BodyOneofCase {
        None = 0,
        Confidence = 1,
      }
      private BodyOneofCase bodyCase_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public BodyOneofCase BodyCase {
        get { return bodyCase_; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void ClearBody() {
        // Resets both the case and the slot, so Confidence reads null and WriteTo emits no body
        // field.
        bodyCase_ = BodyOneofCase.None;
        body_ = null;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override bool Equals(object other) {
        return Equals(other as Meta);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public bool Equals(Meta other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        // Compares the Confidence contents through object.Equals, then the case, then the unknown
        // fields.
        if (!object.Equals(Confidence, other.Confidence)) return false;
        if (BodyCase != other.BodyCase) return false;
        return Equals(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override int GetHashCode() {
        int hash = 1;
        // XORs in the Confidence hash only while it is active, then the case number.
        if (bodyCase_ == BodyOneofCase.Confidence) hash ^= Confidence.GetHashCode();
        hash ^= (int) bodyCase_;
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
        // Tag 10 is field 1, length-delimited. An empty Confidence whose Value is 0 is still
        // written while the case is set, as tag byte 10 followed by a zero length: 2 bytes.
        if (bodyCase_ == BodyOneofCase.Confidence) {
          output.WriteRawTag(10);
          output.WriteMessage(Confidence);
        }
        if (_unknownFields != null) {
          _unknownFields.WriteTo(output);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int CalculateSize() {
        int size = 0;
        if (bodyCase_ == BodyOneofCase.Confidence) {
          // The 1 is the tag byte, and ComputeMessageSize adds the length prefix to the nested
          // size.
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(Confidence);
        }
        if (_unknownFields != null) {
          size += _unknownFields.CalculateSize();
        }
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void MergeFrom(Meta other) {
        if (other == null) {
          return;
        }
        // Merges into an existing Confidence, or creates one first when none is active. A source
        // with no body changes only the unknown fields.
        switch (other.BodyCase) {
          case BodyOneofCase.Confidence:
            if (Confidence == null) {
              Confidence = new global::cz.velvolio.proto.v2t.engine.Event.Types.Meta.Types.Confidence();
            }
            Confidence.MergeFrom(other.Confidence);
            break;
        }

        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void MergeFrom(pb::CodedInputStream input) {
        uint tag;
        while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
            default:
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
              break;
            // An active Confidence is merged into the builder before the read, so repeated
            // occurrences combine.
            case 10: {
              global::cz.velvolio.proto.v2t.engine.Event.Types.Meta.Types.Confidence subBuilder = new global::cz.velvolio.proto.v2t.engine.Event.Types.Meta.Types.Confidence();
              if (bodyCase_ == BodyOneofCase.Confidence) {
                subBuilder.MergeFrom(Confidence);
              }
              input.ReadMessage(subBuilder);
              Confidence = subBuilder;
              break;
            }
          }
        }
      }

      /// <summary>
      /// Built once; its factory gives each parse a fresh, empty Meta.
      /// </summary>
      private static readonly pb::MessageParser<Meta> _parser = new pb::MessageParser<Meta>(() => new Meta());

      #region Nested types
      /// <summary>Container for nested types declared in the Meta message type.</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static partial class Types {
        public sealed partial class Confidence : pb::IMessage<Confidence> {
        private pb::UnknownFieldSet _unknownFields;

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          public static pb::MessageParser<Confidence> Parser { get { return _parser; } }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          public static pbr::MessageDescriptor Descriptor {
            // Resolves as the first nested type of Meta's descriptor.
            get { return global::cz.velvolio.proto.v2t.engine.Event.Types.Meta.Descriptor.NestedTypes[0]; }
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          public Confidence() {
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          public Confidence(Confidence other) : this() {
            // A double is copied by value, so the copy is independent of the source.
            value_ = other.value_;
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          public Confidence Clone() {
            return new Confidence(this);
          }

          /// <summary>Field number for the "value" field.</summary>
          public const int ValueFieldNumber = 1;
          /// <summary>
          /// Defaults to 0, and 0 is also the value that is left off the wire.
          /// </summary>
          private double value_;
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          public double Value {
            get { return value_; }
            set {
              value_ = value;
            }
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          public override bool Equals(object other) {
            return Equals(other as Confidence);
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          public bool Equals(Confidence other) {
            if (ReferenceEquals(other, null)) {
              return false;
            }
            if (ReferenceEquals(other, this)) {
              return true;
            }
            // Compares bit patterns rather than using ==. So a NaN equals a NaN with the same
            // bits, while 0.0 and -0.0 count as different.
            if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Value, other.Value)) return false;
            return Equals(_unknownFields, other._unknownFields);
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          public override int GetHashCode() {
            int hash = 1;
            // Skips the value when it compares equal to 0 by ==, which includes -0.0. Both zeros
            // then leave the hash at 1 when there are no unknown fields.
            if (Value != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Value);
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
            // Tag 9 = 1<<3 | 1 marks field 1 with the fixed 64-bit wire type. -0.0 compares equal
            // to 0D and is not written, while NaN compares unequal and is written.
            if (Value != 0D) {
              output.WriteRawTag(9);
              output.WriteDouble(Value);
            }
            if (_unknownFields != null) {
              _unknownFields.WriteTo(output);
            }
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          public int CalculateSize() {
            int size = 0;
            if (Value != 0D) {
              // The tag byte plus a fixed 8-byte double, whatever the value, so any non-zero Value
              // costs exactly 9 bytes.
              size += 1 + 8;
            }
            if (_unknownFields != null) {
              size += _unknownFields.CalculateSize();
            }
            return size;
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          public void MergeFrom(Confidence other) {
            if (other == null) {
              return;
            }
            // Only a non-zero source Value overwrites, so merging a zero leaves this Value
            // unchanged.
            if (other.Value != 0D) {
              Value = other.Value;
            }
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
              switch(tag) {
                default:
                  _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                  break;
                // Reads the 8-byte fixed double. A repeated tag 9 leaves the last value read.
                case 9: {
                  Value = input.ReadDouble();
                  break;
                }
              }
            }
          }

          /// <summary>
          /// Built once; its factory gives each parse a fresh Confidence with Value 0.
          /// </summary>
          private static readonly pb::MessageParser<Confidence> _parser = new pb::MessageParser<Confidence>(() => new Confidence());
        }

      }
      #endregion
    }

  }
  #endregion

}

#endregion

}

#endregion Designer generated code
