#pragma warning disable 0414, 1591
#region Designer generated code

using grpc = global::Grpc.Core;

namespace com.honeywell.usp.message.log {
  /// <summary>
  ///Service definition
  /// </summary>
  public static class EncryptedMessageService
  {
    /// <summary>
    /// The name must equal the package and service in the proto file, or the server will not route
    /// the call.
    /// </summary>
    static readonly string __ServiceName = "applog.EncryptedMessageService";

    /// <summary>
    /// One marshaller serves both directions because requests and responses share the same message
    /// type.
    /// </summary>
    static readonly grpc::Marshaller<global::com.honeywell.usp.message.log.TransmissionMessage> __Marshaller_TransmissionMessage = grpc::Marshallers.Create((arg) => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::com.honeywell.usp.message.log.TransmissionMessage.Parser.ParseFrom);

    /// <summary>
    /// Duplex streaming: either side may send any number of TransmissionMessage values until it
    /// completes its stream.
    /// </summary>
    static readonly grpc::Method<global::com.honeywell.usp.message.log.TransmissionMessage, global::com.honeywell.usp.message.log.TransmissionMessage> __Method_SendMessage = new grpc::Method<global::com.honeywell.usp.message.log.TransmissionMessage, global::com.honeywell.usp.message.log.TransmissionMessage>(
        grpc::MethodType.DuplexStreaming,
        __ServiceName,
        "SendMessage",
        __Marshaller_TransmissionMessage,
        __Marshaller_TransmissionMessage);

    /// <summary>Service descriptor</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      get { return global::com.honeywell.usp.message.log.EncryptedMessageReflection.Descriptor.Services[0]; }
    }

    /// <summary>Base class for server-side implementations of EncryptedMessageService</summary>
    public abstract class EncryptedMessageServiceBase
    {
      /// <summary>
      /// Client to Server
      /// </summary>
      /// <param name="requestStream">Used for reading requests from the client.</param>
      /// <param name="responseStream">Used for sending responses back to the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>A task indicating completion of the handler.</returns>
      public virtual global::System.Threading.Tasks.Task SendMessage(grpc::IAsyncStreamReader<global::com.honeywell.usp.message.log.TransmissionMessage> requestStream, grpc::IServerStreamWriter<global::com.honeywell.usp.message.log.TransmissionMessage> responseStream, grpc::ServerCallContext context)
      {
        // Servers must override this; otherwise every call fails with Unimplemented.
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
    }

    /// <summary>Client for EncryptedMessageService</summary>
    public class EncryptedMessageServiceClient : grpc::ClientBase<EncryptedMessageServiceClient>
    {
      /// <summary>Creates a new client for EncryptedMessageService</summary>
      /// <param name="channel">The channel to use to make remote calls.</param>
      public EncryptedMessageServiceClient(grpc::Channel channel) : base(channel)
      {
      }
      /// <summary>Creates a new client for EncryptedMessageService that uses a custom <c>CallInvoker</c>.</summary>
      /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
      public EncryptedMessageServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
      protected EncryptedMessageServiceClient() : base()
      {
      }
      /// <summary>Protected constructor to allow creation of configured clients.</summary>
      /// <param name="configuration">The client configuration.</param>
      protected EncryptedMessageServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      /// <summary>
      /// Client to Server
      /// </summary>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      public virtual grpc::AsyncDuplexStreamingCall<global::com.honeywell.usp.message.log.TransmissionMessage, global::com.honeywell.usp.message.log.TransmissionMessage> SendMessage(grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SendMessage(new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Client to Server
      /// </summary>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      public virtual grpc::AsyncDuplexStreamingCall<global::com.honeywell.usp.message.log.TransmissionMessage, global::com.honeywell.usp.message.log.TransmissionMessage> SendMessage(grpc::CallOptions options)
      {
        // Streaming calls take no request object up front, hence null; messages go through the
        // call's request stream.
        return CallInvoker.AsyncDuplexStreamingCall(__Method_SendMessage, null, options);
      }
      /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
      protected override EncryptedMessageServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new EncryptedMessageServiceClient(configuration);
      }
    }

    /// <summary>Creates service definition that can be registered with a server</summary>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    public static grpc::ServerServiceDefinition BindService(EncryptedMessageServiceBase serviceImpl)
    {
      // The server only handles SendMessage once this definition is registered.
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_SendMessage, serviceImpl.SendMessage).Build();
    }

  }
}
#endregion
