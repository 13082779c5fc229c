/*
 * Defines TransmissionMessage, a protobuf message with four byte fields (EncryptedSessionKey,
 * EncryptedData, Iv, Hmac) and a Timestamp, along with the file descriptor that describes it.
 * EncryptedMessageReflection builds that descriptor once, in its static constructor, from embedded
 * serialized descriptor bytes and the Timestamp descriptor it depends on. TransmissionMessage
 * reads and writes the wire format itself through WriteTo, CalculateSize and MergeFrom. Empty byte
 * fields and a null Timestamp count as absent throughout: they are not written, not hashed, and do
 * not overwrite on merge.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.honeywell.usp.message.log {

  /// <summary>Holder for reflection information generated from encryptedMessage.proto</summary>
  public static class EncryptedMessageReflection {
    #region Descriptor
    /// <summary>
    /// Set once by the static constructor, which the CLR runs before the first access to
    /// Descriptor, so readers never see it unset.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static EncryptedMessageReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChZlbmNyeXB0ZWRNZXNzYWdlLnByb3RvEgZhcHBsb2caHGdvb2dsZS50eXBl", 
            "cy90aW1lc3RhbXAucHJvdG8imAEKE1RyYW5zbWlzc2lvbk1lc3NhZ2USGwoT", 
            "ZW5jcnlwdGVkU2Vzc2lvbktleRgBIAEoDBIVCg1lbmNyeXB0ZWREYXRhGAIg", 
            "ASgMEgoKAml2GAMgASgMEgwKBGhtYWMYBCABKAwSMwoPdHJhbnNtaXR0ZWRE", 
            "YXRlGAUgASgLMhouZ29vZ2xlLnByb3RvYnVmLlRpbWVzdGFtcDJoChdFbmNy", 
            "eXB0ZWRNZXNzYWdlU2VydmljZRJNCgtTZW5kTWVzc2FnZRIbLmFwcGxvZy5U", 
            "cmFuc21pc3Npb25NZXNzYWdlGhsuYXBwbG9nLlRyYW5zbWlzc2lvbk1lc3Nh", 
            "Z2UiACgBMAFCIKoCHWNvbS5ob25leXdlbGwudXNwLm1lc3NhZ2UubG9nYgZw", 
            "cm90bzM="));
      // Timestamp's descriptor is passed as a dependency because field 5 refers to it. The
      // property names, in field-number order, bind each descriptor field to its C# property, and
      // the null arguments mean no enums, oneofs or nested types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::com.honeywell.usp.message.log.TransmissionMessage), global::com.honeywell.usp.message.log.TransmissionMessage.Parser, new[]{ "EncryptedSessionKey", "EncryptedData", "Iv", "Hmac", "TransmittedDate" }, null, null, null)
          }));
    }
    #endregion
  }

  #region Messages
  public sealed class TransmissionMessage : pb::IMessage<TransmissionMessage> {
    /// <summary>
    /// The factory gives a fresh empty message for each parse, which MergeFrom then fills from the
    /// input.
    /// </summary>
    private static readonly pb::MessageParser<TransmissionMessage> _parser = new pb::MessageParser<TransmissionMessage>(() => new TransmissionMessage());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<TransmissionMessage> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 is TransmissionMessage, the only message type registered in the static
      // constructor.
      get { return global::com.honeywell.usp.message.log.EncryptedMessageReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TransmissionMessage() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TransmissionMessage(TransmissionMessage other) : this() {
      encryptedSessionKey_ = other.encryptedSessionKey_;
      encryptedData_ = other.encryptedData_;
      iv_ = other.iv_;
      hmac_ = other.hmac_;
      // ByteStrings are immutable and shared, but the Timestamp is mutable and is cloned, so
      // changing the copy leaves the original intact.
      TransmittedDate = other.transmittedDate_ != null ? other.TransmittedDate.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TransmissionMessage Clone() {
      return new TransmissionMessage(this);
    }

    /// <summary>Field number for the "encryptedSessionKey" field.</summary>
    public const int EncryptedSessionKeyFieldNumber = 1;
    private pb::ByteString encryptedSessionKey_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pb::ByteString EncryptedSessionKey {
      get { return encryptedSessionKey_; }
      set {
        // Null is rejected with ArgumentNullException, and the field defaults to ByteString.Empty,
        // so byte properties are never null and Length can be read directly.
        encryptedSessionKey_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "encryptedData" field.</summary>
    public const int EncryptedDataFieldNumber = 2;
    private pb::ByteString encryptedData_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pb::ByteString EncryptedData {
      get { return encryptedData_; }
      set {
        encryptedData_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "iv" field.</summary>
    public const int IvFieldNumber = 3;
    private pb::ByteString iv_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pb::ByteString Iv {
      get { return iv_; }
      set {
        iv_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "hmac" field.</summary>
    public const int HmacFieldNumber = 4;
    private pb::ByteString hmac_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pb::ByteString Hmac {
      get { return hmac_; }
      set {
        hmac_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "transmittedDate" field.</summary>
    public const int TransmittedDateFieldNumber = 5;
    /// <summary>
    /// Unlike the byte fields, this may be null, meaning the field is absent; it is then skipped
    /// when writing, sizing and hashing.
    /// </summary>
    private global::Google.Protobuf.WellKnownTypes.Timestamp transmittedDate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Google.Protobuf.WellKnownTypes.Timestamp TransmittedDate {
      get { return transmittedDate_; }
      set {
        transmittedDate_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as TransmissionMessage);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(TransmissionMessage other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // ByteString equality compares contents, so equal bytes held in distinct instances count as
      // equal.
      if (EncryptedSessionKey != other.EncryptedSessionKey) return false;
      if (EncryptedData != other.EncryptedData) return false;
      if (Iv != other.Iv) return false;
      if (Hmac != other.Hmac) return false;
      // object.Equals treats two null Timestamps as equal and one null as unequal before calling
      // Timestamp.Equals.
      if (!object.Equals(TransmittedDate, other.TransmittedDate)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-empty fields, matching Equals: an empty field adds
      // nothing, so an all-empty message hashes to 1.
      int hash = 1;
      if (EncryptedSessionKey.Length != 0) hash ^= EncryptedSessionKey.GetHashCode();
      if (EncryptedData.Length != 0) hash ^= EncryptedData.GetHashCode();
      if (Iv.Length != 0) hash ^= Iv.GetHashCode();
      if (Hmac.Length != 0) hash ^= Hmac.GetHashCode();
      if (transmittedDate_ != null) hash ^= TransmittedDate.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON text, with byte fields shown in base64.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (EncryptedSessionKey.Length != 0) {
        // Each tag is the field number shifted left 3 bits OR wire type 2 (length-delimited):
        // field 1 gives 8|2 = 10, field 2 gives 18, up to field 5 giving 42.
        output.WriteRawTag(10);
        output.WriteBytes(EncryptedSessionKey);
      }
      if (EncryptedData.Length != 0) {
        output.WriteRawTag(18);
        output.WriteBytes(EncryptedData);
      }
      if (Iv.Length != 0) {
        output.WriteRawTag(26);
        output.WriteBytes(Iv);
      }
      if (Hmac.Length != 0) {
        output.WriteRawTag(34);
        output.WriteBytes(Hmac);
      }
      if (transmittedDate_ != null) {
        // The Timestamp is written as a nested message: tag 42, its length, then its own fields.
        output.WriteRawTag(42);
        output.WriteMessage(TransmittedDate);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must apply exactly the same skip conditions as WriteTo, or the computed size will not
      // match the bytes written.
      int size = 0;
      if (EncryptedSessionKey.Length != 0) {
        // One byte for the tag, since tags 10 to 42 are below 128, plus the length prefix and the
        // data: a 16-byte Iv costs 1 + 1 + 16 = 18.
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(EncryptedSessionKey);
      }
      if (EncryptedData.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(EncryptedData);
      }
      if (Iv.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Iv);
      }
      if (Hmac.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Hmac);
      }
      if (transmittedDate_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TransmittedDate);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(TransmissionMessage other) {
      if (other == null) {
        return;
      }
      // Only non-empty values overwrite, so merging a message whose key is empty keeps this
      // message's key.
      if (other.EncryptedSessionKey.Length != 0) {
        EncryptedSessionKey = other.EncryptedSessionKey;
      }
      if (other.EncryptedData.Length != 0) {
        EncryptedData = other.EncryptedData;
      }
      if (other.Iv.Length != 0) {
        Iv = other.Iv;
      }
      if (other.Hmac.Length != 0) {
        Hmac = other.Hmac;
      }
      if (other.transmittedDate_ != null) {
        // The Timestamp is merged field by field into an existing or newly created instance
        // instead of being replaced.
        if (transmittedDate_ == null) {
          transmittedDate_ = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        TransmittedDate.MergeFrom(other.TransmittedDate);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at end of input, which ends the loop; a repeated bytes field overwrites,
      // so the last occurrence wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags with no matching field are skipped rather than rejected, so extra fields in the
            // input do not break parsing.
            input.SkipLastField();
            break;
          case 10: {
            EncryptedSessionKey = input.ReadBytes();
            break;
          }
          case 18: {
            EncryptedData = input.ReadBytes();
            break;
          }
          case 26: {
            Iv = input.ReadBytes();
            break;
          }
          case 34: {
            Hmac = input.ReadBytes();
            break;
          }
          case 42: {
            // Reuses an existing Timestamp, so a repeated field 5 merges into it rather than
            // replacing it.
            if (transmittedDate_ == null) {
              transmittedDate_ = new global::Google.Protobuf.WellKnownTypes.Timestamp();
            }
            input.ReadMessage(transmittedDate_);
            break;
          }
        }
      }
    }

  }

  #endregion
}

#endregion Designer generated code
