using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Web;
using BrabeZa;

// The debugger finds each visualizer, with the object source that snapshots its target, through these.
[assembly: DebuggerVisualizer(typeof(MessageVisualizer), typeof(MessageVisualizerObjectSource), Target = typeof(Message), Description = "WCF Message Visualizer")]
[assembly: DebuggerVisualizer(typeof(ServiceHostVisualizer), typeof(ServiceHostVisualizerObjectSource), Target = typeof(ServiceHostBase), Description = "WCF ServiceHost Visualizer")]
[assembly: DebuggerVisualizer(typeof(ServiceDescriptionVisualizer), typeof(ServiceDescriptionVisualizerObjectSource), Target = typeof(ServiceDescription), Description = "WCF ServiceDescription Visualizer")]
[assembly: DebuggerVisualizer(typeof(ChannelDispatcherVisualizer), typeof(ChannelDispatcherVisualizerObjectSource), Target = typeof(ChannelDispatcherCollection), Description = "WCF ChannelDispatcher Visualizer")]
[assembly: DebuggerVisualizer(typeof(OperationContextVisualizer), typeof(OperationContextVisualizerObjectSource), Target = typeof(OperationContext), Description = "WCF OperationContext Visualizer")]
[assembly: DebuggerVisualizer(typeof(OperationContextVisualizer), typeof(WebOperationContextVisualizerObjectSource), Target = typeof(WebOperationContext), Description = "WCF WebOperationContext Visualizer")]
[assembly: DebuggerVisualizer(typeof(ServiceSecurityContextVisualizer), typeof(ServiceSecurityContextVisualizerObjectSource), Target = typeof(ServiceSecurityContext), Description = "WCF ServiceSecurityContext Visualizer")]
