using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Controls;
using System.Net.Sockets;
using System.Windows.Threading;

namespace Plugins
{
    #region Interfaces

    /// <summary>
    /// Everything an add-in can ask of the host goes through this interface, and it also inherits
    /// every event of IHostEvents. An implementation therefore has to supply those events as well
    /// as the members below. Most feedback and notification calls take the calling IPlugin as an
    /// argument, which is the only thing in their signatures that says which add-in a message comes
    /// from. DoShortcut takes a short, so a shortcut id outside -32768 to 32767 cannot be passed at
    /// all.
    /// </summary>
    public interface IPluginHost : IHostEvents
    {
        #region Plugin specific

        /// <summary>
        /// Version of gds.
        /// </summary>
        Version Version { get; }

        /// <summary>
        /// Path to directory where the plugins can save their configs in.<br/>
        /// The path should always be saved for future uses.
        /// </summary>
        string PathConfigSaveDir { get; }
        /// <summary>
        /// Path to directory where the plugins can save data.
        /// The path should always be saved for future uses.
        /// </summary>
        string PathDataSaveDir { get; }
        /// <summary>
        /// Path to directory where the user can save own (config-)files for plugins.<br/>
        /// The path should always be saved for future uses.
        /// </summary>
        string PathUserSaveDir { get; }
        /// <summary>
        /// Path to directory where the descriptions are stored.
        /// The path should always be saved for future uses.
        /// </summary>
        string PathDescriptionDocDir { get; }
        /// <summary>
        /// Code that represents the clients country.<br/>
        /// This code is used for location dependent features like
        /// weather update.
        /// </summary>
        string CountyId { get; }

        /// <summary>
        /// Returns the kind of the current license.
        /// </summary>
        StateOfLicense LicenseKind { get; }

        #endregion

        #region Host specific
        
        /// <summary>
        /// Returns a list of the curently recorded TastendrueckeInfo.
        /// </summary>
        List<string> KeyPresses { get; }

        /// <summary>
        /// Gets the tools, the host is capable to handle by plugins.
        /// </summary>
        Dictionary<string,string> Tools { get; }

        /// <summary>
        /// Gets if the minimode is active and initialized.
        /// </summary>
        bool IsInitializedMinimode { get; }

        /// <summary>
        /// Gets if the minimode currently shown.
        /// </summary>
        bool IsVisibleMinimode { get; }
        /// <summary>
        /// Gets if the actionfield is open.
        /// </summary>
        bool IsVisibleAktF { get; }
        /// <summary>
        /// Gets if the feed is visible and open
        /// in the actionfield.
        /// </summary>
        bool IsVisibleFeed { get; }
        /// <summary>
        /// Gets if the actionfield with the feed visible in it is in its own window or overlays
        /// other contents.
        /// </summary>
        bool IsVisibleAktFBackground { get; }

        /// <summary>
        /// The Foreground of the host.
        /// </summary>
        SolidColorBrush Foreground { get; }
        /// <summary>
        /// The second Foreground colour of the host.
        /// </summary>
        SolidColorBrush Foreground2 { get; }
        /// <summary>
        /// The background of the host.
        /// </summary>
        SolidColorBrush Background { get; }
        #endregion

        #region Methods

        #region Host specific

        /// <summary>
        /// Adds a keypress to the record. The keymessage has to represent a keypress or mousegesture.
        /// </summary>
        /// <param name="press">Messagestring that represents a keypress or a mousegesture.</param>
        void DoKeyPress(string press);

        /// <summary>
        /// Performs a mousegesture based on the passed pointarray.
        /// </summary>
        /// <param name="coos"> </param>
        void DoMouseGesture(List<Point> coos);

        /// <summary>
        /// Performs a shortcut with the given id.
        /// The id is analog to the shortcut indexes used by GDS.<br/>
        /// This function allows to reuse shorcut macros by id.
        /// </summary>
        /// <param name="id">Id of a shortcut.</param>
        void DoShortcut(short id);

        /// <summary>
        /// Sets the passed text to the textfield and executes it.
        /// </summary>
        /// <param name="text">Text to be executed.</param>
        void ExecuteText(string text);

        /// <summary>
        /// Executes the tool with the given unique id.
        /// </summary>
        /// <param name="unique">Unique id of the tool.</param>
        /// <param name="parameter">The parameter passed to the tool.</param>
        void ExecuteTool(string unique, string parameter);

        /// <summary>
        /// Gets a List of all the InstalledPrograms
        /// </summary>
        /// <returns>List with all the InstalledProgramms.</returns>
        List<InstalledProgrammInfo> InstalledProgramms { get; }
        #endregion

        #region Plugin specific

        /// <summary>
        /// Adds notification to the global notification list.
        /// </summary>
        /// <param name="plugin">The Plugin that requests the change.</param>
        /// <param name="notificationUnique">The unique id of the notification (may not change!).</param>
        /// <param name="name">The name of the notification.</param>
        /// <param name="text">The notification text.</param>
        void AddNotification(IPlugin plugin,string notificationUnique, string name, string text);
        /// <summary>
        /// Removes notification from the global notification list.
        /// </summary>
        /// <param name="plugin">The Plugin that requests the change.</param>
        /// <param name="notificationUnique">The unique id of the notification to be removed.</param>
        void RemoveNotification(IPlugin plugin, string notificationUnique);

        /// <summary>
        /// Adds a statusInfo to the global statusInfo list.
        /// </summary>
        /// <param name="plugin">The Plugin that requests the change.</param>
        /// <param name="statusInfoUnique">The unique id of the statusInfo (may not change!).</param>
        /// <param name="statusInfo">The statusInfo UIElement.</param>
        /// <param name="time">The expire date of the statusInfo</param>
        void AddStatusInfo(IPlugin plugin, string statusInfoUnique, UIElement statusInfo, DateTime time);
        /// <summary>
        /// Removes a statusInfo from the global statusInfo list.
        /// </summary>
        /// <param name="plugin">The Plugin that requests the change.</param>
        /// <param name="statusInfoUnique">The unique id of the statusInfo to be removed.</param>
        void RemoveStatusInfo(IPlugin plugin, string statusInfoUnique);

        #region Feedback for functions with a plugin

        #region Feedback on Event Drop
        /// <summary>
        /// Sends feedback to the feed where the data was dropped.
        /// </summary>
        /// <param name="feedback">The description (feedback) of the opertion that was executed with the dropped data.</param>
        /// <param name="plugin">The plugin that initialized the drop.</param>
        void DropFeedback(string feedback, IPlugin plugin);
        /// <summary>
        /// Sends feedback to the feed where the data was dropped.
        /// </summary>
        /// <param name="feedback">The description (feedback) of the opertion that was executed with the dropped data.</param>
        /// <param name="plugin">The plugin that initialized the drop.</param>
        /// <param name="notificationBrush">The brush used to color the notification.</param>
        void DropFeedback(string feedback, IPlugin plugin, SolidColorBrush notificationBrush);
        #endregion
        #region Feedback on Event Actionfield
        /// <summary>
        /// Hides the actionfield background covering
        /// the rest of the screen/application and showing desktop below.
        /// </summary>
        void HideAktionsfeldBackground();
        /// <summary>
        /// Shows actionfield background covering the rest of the screen/application.
        /// </summary>
        void ShowAktionsfeldBackground();
        /// <summary>
        /// Toggels between displaying the complete actionfeld or the actionfield with the feed element
        /// only visible in an own window.
        /// </summary>
        /// <param name="plugin">The plugin that initialized the drop.</param>
        /// <param name="feedDisplay">The action performed on the FeedUI.</param>
        /// <param name="showFeedHeader">Sets if the icon and feedtitel are shown, if actionfield background is visible.</param>
        void HideAktionsfeldBackground(IPlugin plugin, HideActionfieldFeed feedDisplay, bool showFeedHeader);
        /// <summary>
        /// Shows actionfield background covering the rest of actionfield.
        /// </summary>
        /// <param name="plugin">The plugin that initialized the drop.</param>
        void ShowAktionsfeldBackground(IPlugin plugin);
        /// <summary>
        /// Shows the FeedUI in its own window.
        /// </summary>
        /// <param name="plugin">The plugin that initialized the drop.</param>
        void ShowFeedElementInOwnWindow(IPlugin plugin);
        /// <summary>
        /// Hides the FeedUI own window and reattaches the UIElement.
        /// </summary>
        /// <param name="plugin">The plugin that initialized the drop.</param>
        void ReAttachFeedElementToFeed(IPlugin plugin);
        #endregion
        #region Feedback on Event GestenRemote
        /// <summary>
        /// Removes the client from the client list.
        /// </summary>
        /// <param name="client">Client to be removed.</param>
        /// <param name="unique">Client unique.</param>
        void RemoveClient(TcpClient client, string unique);
        /// <summary>
        /// Sends feedback to all connected GestenRemote clients.
        /// </summary>
        /// <param name="feedback">The description (feedback) of the executed operation.</param>
        /// <param name="plugin">The plugin that connected the remote server.</param>
        void GestenRemoteServerFeedback(string feedback, IPlugin plugin);
        #endregion
        #region Feedback on Event Minimode
        /// <summary>
        /// The Grid panel in which the minimode contents is shown.
        /// </summary>
        Grid ContainerMinimode { get; }
        /// <summary>
        /// The bounds of the minimode window.
        /// </summary>
        Rect BoundsMinimode { get; }
        /// <summary>
        /// The radius of the minimode.
        /// </summary>
        Point RadMinimode { get; }
        /// <summary>
        /// Sends feedback to the Minimode.
        /// </summary>
        /// <param name="feedback">The description (feedback) of the opertion.</param>
        /// <param name="plugin">The plugin that called this method.</param>
        void MinimodeContentFeedback(string feedback, IPlugin plugin);
        #endregion
        #region Feedback on Event Text Execution
        /// <summary>
        /// Sends the feedback about a performed operation to the host.
        /// </summary>
        /// <param name="feedback">The description (feedback) of the performed operation.</param>
        /// <param name="plugin">The plugin that performed the operation.</param>
        void TextfieldXFeedback(string feedback, IPlugin plugin);
        /// <summary>
        /// Sends additional results to the host.<br/>
        /// This function differs from the TextfieldXFeedback function by the sending of the plugin to the user.
        /// The users decides if he wants to see your entries.<br/>
        /// The plugin is used to set the origin order of the additional entries. An entry will be added after 
        /// the first added entry, based on the defined order that has to be between the orders of other plugins above and below it.
        /// </summary>
        /// <param name="entry">The additional Textfield Entry.</param>
        /// <param name="plugin">The plugin that does send the entry.</param>
        void AddTextfieldXResultEntry(TextfieldXResultEntry entry, IPlugin plugin);
        #endregion
        #region Feedback on Event Specials
        /// <summary>
        /// Returns the Bounds of a maximum-size Actionfield (using the size
        /// as if the actioncenter were open).
        /// </summary>
        /// <returns>The Size of the maximum-size actioncenter.</returns>
        Rect GetMaximumBoundsActionfieldAnz();
        /// <summary>
        /// Sends the feedback about an executed operation.
        /// </summary>
        /// <param name="feedback">The description (feedback) of the performed operation.</param>
        /// <param name="plugin">The plugin that performed the operation.</param>
        void ToolFeedback(string feedback, IPlugin plugin);
        /// <summary>
        /// Opens the Actionfield.
        /// </summary>
        /// <param name="touchUI">If the UI should be touched optimized.</param>
        void OpenAktionsfield(bool touchUI);
        /// <summary>
        /// Closes the Actionfield.
        /// </summary>
        void CloseAktionsfield();
        /// <summary>
        /// Shows uielement (content) in the actionfield. It will be hidden and be reattached
        /// to the feed depending on the boolean parameter.
        /// </summary>
        /// <param name="autoClose">Autoclose the content. If not, user needs to close content manually.</param>
        /// <param name="content">The Actionfield content to be shown.</param>
        /// <param name="titel">The Titel of the actionfield content.</param>
        void ShowContentOnActionfield(bool autoClose, UIElement content, string titel);
        #endregion
        /// <summary>
        /// The window of the config.
        /// </summary>
        Window ConfigWindow { get; }
        #endregion
        /// <summary>
        /// The window of the minimode.
        /// </summary>
        Window MinimodeWindow { get; }

        #endregion

        #endregion
    }

    /// <summary>
    /// Only the host raises these events; add-ins subscribe through IPluginHost. A subscribed
    /// handler keeps its plugin instance reachable for as long as the host object is alive, and it
    /// keeps being called after the plugin's own dispose methods have run. A plugin that subscribes
    /// should therefore detach its handlers before it is dropped.
    /// </summary>
    public interface IHostEvents
    {
        #region Events

        #region Host specific

        /// <summary>
        /// The added, preview and removed events all share KeyPressAddedDelegate and the same
        /// argument struct. A handler attached to more than one of them gets nothing in its
        /// arguments that says which one fired, so it needs a separate handler per event when that
        /// matters.
        /// </summary>
        event KeyPressAddedDelegate OnTastendruckAdded;
        /// <summary>
        /// The arguments arrive as a struct copy. A handler that assigns e.presses changes only its
        /// own copy, and the press the host holds is not altered through this event.
        /// </summary>
        event KeyPressAddedDelegate PreviewTastendruckAdded;
        /// <summary>
        /// The same delegate type is used for removal as for addition, so e.presses holds the
        /// removed press in the same string format.
        /// </summary>
        event KeyPressAddedDelegate OnTastendruckRemoved;

        /// <summary>
        /// KeyPressExecutedDelegate has exactly the signature of KeyPressAddedDelegate, but it is a
        /// distinct delegate type. A method group converts to either one, but an existing delegate
        /// instance of one type cannot be assigned to an event of the other.
        /// </summary>
        event KeyPressExecutedDelegate OnKeyPressExecuted;

        /// <summary>
        /// Opened, closed and preview-opened all use WindowStateChangedDelegate. The arguments
        /// carry only FeedWasOpened, so attach separate handlers where it matters which of these
        /// events fired.
        /// </summary>
        event WindowStateChangedDelegate OnActionfieldClosed;
        /// <summary>
        /// This is the same delegate type as OnActionfieldClosed, so a method written for one
        /// compiles against the other without warning. Check which event the handler is attached
        /// to.
        /// </summary>
        event WindowStateChangedDelegate OnActionfieldOpened;
        /// <summary>
        /// ApplicationStateChangedDelegate takes no parameters. Handlers receive neither a sender
        /// nor any arguments, so anything they need has to be captured or held by the subscriber
        /// itself.
        /// </summary>
        event ApplicationStateChangedDelegate PreviewApplicationExited;

        /// <summary>
        /// The new kind arrives in LicenseChangedEventArgs.LicenseKind. IPluginHost.LicenseKind can
        /// be read at any time for the current kind without waiting for this event.
        /// </summary>
        event LicenseChangedDelegate OnLicenseChanged;

        /// <summary>
        /// This uses the same delegate and argument struct as OnActionfieldOpened. Only the event
        /// it is attached to tells the two apart.
        /// </summary>
        event WindowStateChangedDelegate PreviewActionfieldOpened;

        /// <summary>
        /// The new brush arrives in ColorChangeEventArgs.NewBrush. It is a reference, so a handler
        /// that modifies the brush modifies the object the host passed.
        /// </summary>
        event ColorChangeDelegate OnMinimodeColorChanged;

        /// <summary>
        /// SizeChangeEventArgs carries a Rect, so a handler gets the position (X, Y) as well as
        /// Width and Height.
        /// </summary>
        event SizeChangeDelegate OnMinimodeSizeChanged;

        /// <summary>
        /// Both language values are plain strings. Nothing in the type enforces a format, and
        /// either may be null if the raiser leaves the struct field unset.
        /// </summary>
        event LanguageChangeDelegate OnLanguageChanged;

        #endregion
        #endregion
    }


    /// <summary>
    /// These are the events that a plugin declares and the host listens to. IPlugin inherits this
    /// interface, so every plugin has to provide the event even when it has no textfield extension.
    /// </summary>
    public interface IPluginEvents
    {
        #region Events

        #region Event Textfield Execution
        /// <summary>
        /// The arguments are a struct copy, so a listener cannot pass anything back to the plugin
        /// by writing to e. The Sender field is what identifies the reporting plugin.
        /// </summary>
        event TextfieldXCheckDelegate OnTextfieldXCheckComplete;
        #endregion
        #endregion
    }

    /// <summary>
    /// An implementing class has to supply every member for every feature: drop, feed, remote
    /// server, minimode, textfield, tool and right-click. This holds even for features it does not
    /// offer. The Has... and ...Usable flags, not the presence of members, tell the features apart.
    /// IPlugin.ExecuteTool(string) takes one argument and is separate from
    /// IPluginHost.ExecuteTool(unique, parameter), which takes two.
    /// </summary>
    public interface IPlugin : IPluginEvents
    {
        #region Must be implemented by the plugin

        #region Plugin specific

        /// <summary>
        /// Returns the host that runs the plugin.<br/>
        /// This property returns the host/plugin interface.
        /// </summary>
        IPluginHost Host { get; set; }

        /// <summary>
        /// The Version of the Plugin
        /// </summary>
        Version Version { get; }

        /// <summary>
        /// A unique id for this plugin.<br/>
        /// By using this property, this library
        /// is capable of doing assemblyname independed plugins.
        /// </summary>
        string UniqueID { get; }

        /// <summary>
        /// Gets if the plugin has a minimode or not.<br/>
        /// This Get will returns frequently if the plugin has a minimode or not,
        /// the host is expecting the plugin having one. <br/>
        /// This property is Public but the property is not part of the API-Usage.
        /// </summary>
        bool HasMinimode { get; }
        /// <summary>
        /// Gets and sets the Minimode-Usability.<br/>
        /// Set this property if your plugin changes its capability of using the minimode.<br/>
        /// If you don't have minimode implemented, this method will not work and does not cause an error.
        /// </summary>
        bool MinimodeUsable { get; }

        /// <summary>
        /// Gets if the plugin has a feed element or not.<br/>
        /// This Get will returns frequently if the plugin has a feed element or not,
        /// the host is expecting the plugin having one. <br/>
        /// This property is Public but the property is not part of the API-Usage.
        /// </summary>
        bool HasFeedElement { get; }
        /// <summary>
        /// Gets and sets the Feed-Usability.<br/>
        /// Set this property if your plugin changes its capability of using the feed.<br/>
        /// If you don't have a feed implemented, this method will not work and does not cause an error.
        /// </summary>
        bool FeedUsable { get; }

        /// <summary>
        /// Gets if the plugin has a textfield extension or not.<br/>
        /// This Get will returns frequently if the plugin has a textfield extension or not,
        /// the host is expecting the plugin having one .<br/>
        /// This property is Public but the property is not part of the API-Usage.
        /// </summary>
        bool HasTextfieldExtension { get; }
        /// <summary>
        /// Gets and sets the Textfield-Usability.<br/>
        /// Set this property if your plugin changes its capability of using the Textfield.<br/>
        /// If you don't have a Textfield extension implemented, this method will not work and does not cause an error.
        /// </summary>
        bool TextfieldXUsable { get; }

        /// <summary>
        /// Gets if the plugin has a tool or not.<br/>
        /// This Get will returns frequently if the plugin has a tool or not,
        /// the host is expecting the plugin having one.<br/>
        /// This property is Public but the property is not part of the API-Usage.
        /// </summary>
        bool HasTool { get; }
        /// <summary>
        /// Gets and sets the tool-Usability.<br/>
        /// Set this property if your plugin changes its capability of using its tool.<br/>
        /// If you don't have a Tool implemented, this method will not work and does not cause an error.
        /// </summary>
        bool ToolUsable { get; }

        /// <summary>
        /// Gets if the plugin is a GestenRemote Server Base or not.<br/>
        /// This property has to return true, if the plugin wants to be able to
        /// create and start a server for GestenRemote.<br/>
        /// The Property is Public but the property is not part of the API-Usage.
        /// </summary>
        bool HasGestenRemoteServerBase { get; }
        /// <summary>
        /// Gets and sets the Grs-Usability.<br/>
        /// Set this property if your plugin changes its capability of using GestenRemote.<br/>
        /// If you don't have a GestenRemote connection implemented, this method will not work and does not cause an error.
        /// </summary>
        bool GrSBUsable { get; }

        /// <summary>
        /// Gets if the plugin has drop functionality or not.<br/>
        /// This property has to be implemented if the plugin should
        /// have a draging functionality. It should not return <i>true</i> if
        /// the plugin does not need the drop functionality.<br/>
        /// The Property is Public but the property is not part of the API-Usage.
        /// </summary>
        bool HasDropPlugin { get; }
        /// <summary>
        /// Gets and sets the Drop-Usability.<br/>
        /// Set this property if your plugin changes its capability of using Drop operations.<br/>
        /// If you don't have a Drop functionality implemented, this method will not work and does not cause an error.
        /// </summary>
        bool DropPluginUsable { get; }

        /// <summary>
        /// Returns if the plugin has a rightclick functionality.<br/>
        /// This property has to be implemented if it the plugin
        /// has methods to show a context menu (assigned as popup to a node). 
        /// </summary>
        bool HasRightklickPlugin { get; }

        /// <summary>
        /// Init method that is called after all events are
        /// implemented in the plugin and before all the
        /// other popup menu methods. In this function all preconditions
        /// should be set up, so the other functions can rely on those preconditions
        /// </summary>
        void BaseInit();
        /// <summary>
        /// Dispose plugin by removing all allocated resources.
        /// </summary>
        void BaseDispose();

        #endregion

        #region Event Drop Plugin
        /// <summary>
        /// Called when the user drops the dragged object(s) from the host.
        /// </summary>
        /// <param name="droppedData">The dragged and dropped object.</param>
        /// <param name="param">The parameter associated with this plugin instance.</param>
        /// <param name="indexDropElement">Index of the object to drop on.</param>
        /// <returns></returns>
        bool DoPluginDropWork(IDataObject droppedData, string param, int indexDropElement);
        /// <summary>
        /// Determines if the plugin can handle the dragged object.
        /// </summary>
        /// <param name="droppedData">The dragged object.</param>
        /// <returns>True if the plugin can handle this object, otherwise false.</returns>
        bool CanUseForDrop(IDataObject droppedData);

        /// <summary>
        /// Init method is called before drop.
        /// </summary>
        void InitDropPlugin();
        /// <summary>
        /// Dispose method is called after this plugin instance is no longer needed.
        /// </summary>
        void DisposeDropPlugin();

        /// <summary>
        /// Show configuration window of this plugin and its content.
        /// </summary>
        /// <returns>UIElement to host in a window</returns>
        UIElement ShowDropPluginConfig();
        /// <summary>
        /// Called when the configuration is closed.
        /// </summary>
        void DropPluginConfigClosed();

        /// <summary>
        /// Get the name of the drop plugin.
        /// </summary>
        /// <returns>The name string.</returns>
        string GetDropPluginName();
        /// <summary>
        /// Get the description of the drop plugin.
        /// </summary>
        /// <returns>The description Flowdocument.</returns>
        FlowDocument GetDropPluginDescription();
        /// <summary>
        /// Get the preview image of the drop plugin.
        /// </summary>
        BitmapImage PreviewPicDrop { get; }

        /// <summary>
        /// Creates UI content for each drag event.
        /// </summary>
        /// <param name="args">The FileDropArgs used to determine
        /// the UIElement returned.</param>
        /// <returns></returns>
        UIElement CreateDropUIElement(FileDropArgs args);
        /// <summary>
        /// Gets if the plugin has configuration.<br/>
        /// The host is asking this method, when showing the configuration UI
        /// for this plugin and is enabling or disabling the feature depending on the base value.
        /// </summary>
        bool DropPluginIsConfigable { get; }

        /// <summary>
        /// Determines if the plugin should use a parameter for the drop actions.
        /// </summary>
        bool AllowsDropParameter { get; }
        /// <summary>
        ///  UI element for selecting parameter for this plugin.<br/>
        ///  This element is asked by the host if and when it is required. So it can
        ///  be in a seperate tab or in the main UI element.
        /// </summary>
        UIElement ParamSelectorDropPlugin { get; }
        /// <summary>
        /// Descriptive name of the parameter.<br/>
        /// The Name is used to show the Usage to the user so choose
        /// a name that is understandable. Example for a file executing Plugin: Association name.
        /// </summary>
        string DropPluginParamName { get; }
        /// <summary>
        /// Used to get and set the parameter used with this instance.
        /// </summary>
        string DropPluginParam { get; set; }

        #endregion
        #region Event Feed
        /// <summary>
        /// Init method is called before feed is shown.
        /// </summary>
        void InitFeed();
        /// <summary>
        /// Dispose method is called after this plugin instance is no longer needed.
        /// </summary>
        void DisposeFeed();

        /// <summary>
        /// Show configuration window of this plugin and its content.
        /// </summary>
        /// <returns>UIElement to host in a window.</returns>
        UIElement ShowFeedConfig();
        /// <summary>
        /// Called when the configuration is closed.
        /// </summary>
        void FeedConfigClosed();

        /// <summary>
        /// Get the name of the feed element.
        /// </summary>
        /// <returns>The name string.</returns>
        string GetFeedName();
        /// <summary>
        /// Get the description of the feed element.
        /// </summary>
        /// <returns>The description Flowdocument.</returns>
        FlowDocument GetFeedDescription();
        /// <summary>
        /// Gets if the feed element has configuration.
        /// The host is asking this method, when showing the configuration UI
        /// for this plugin and is enabling or disabling the feature depending on the base value.
        /// </summary>
        bool FeedIsConfigable { get; }
        /// <summary>
        /// Gets the feedelement of the plugin.
        /// </summary>
        UIElement FeedElement { get; }
        /// <summary>
        /// Get the preview image of the feed element.
        /// </summary>
        BitmapImage PreviewPicFeed { get; }
        /// <summary>
        /// Icon used for the feedelement if shown with icons.
        /// </summary>
        UIElement IconFeed { get; }
        /// <summary>
        /// A compact item for a feed-row to execute an action without the full feed ui.
        /// </summary>
        UIElement QuickActionFeed { get; }

        #endregion
        #region Event GestenRemoveClients
        /// <summary>
        /// Init method is called before the remote connection is created.
        /// </summary>
        void InitGrS();
        /// <summary>
        /// Dispose method is called after this plugin instance is no longer needed.
        /// </summary>
        void DisposeGrS();
        /// <summary>
        /// Add a new client to the client list
        /// </summary>
        /// <param name="client">The new client.</param>
        void AddGrSClient(TcpClient client);
        /// <summary>
        /// Removes a client from the client list
        /// </summary>
        /// <param name="client">The client to be removed.</param>
        void RemoveGrSClient(TcpClient client);

        /// <summary>
        /// Show configuration window of this plugin and its content.
        /// </summary>
        /// <returns>UIElement to host in a window</returns>
        UIElement ShowGestRemSConfig();
        /// <summary>
        /// Called when the configuration is closed.
        /// </summary>
        void GestRemSConfigClosed();

        /// <summary>
        /// Get the name of the server.
        /// </summary>
        /// <returns>The name string.</returns>
        string GetGrSName();
        /// <summary>
        /// Get the description of the server.
        /// </summary>
        /// <returns>The description Flowdocument.</returns>
        FlowDocument GetGrSDescription();
        /// <summary>
        /// Gets if the server has configuration.
        /// The host is asking this method, when showing the configuration UI
        /// for this plugin and is enabling or disabling the feature depending on the base value.
        /// </summary>
        bool GrSIsConfigable { get; }

        #endregion
        #region Event Minimode
        /// <summary>
        /// Init method is called when the Minimode is shown.
        /// </summary>
        void InitMinimode();
        /// <summary>
        /// Dispose method is called when the minimode is closed.
        /// </summary>
        void DisposeMinimode();

        /// <summary>
        /// Show configuration window of this plugin and its content.
        /// </summary>
        /// <returns>UIElement to host in a window</returns>
        UIElement ShowMinimodeConfig();
        /// <summary>
        /// Called when the configuration is closed.
        /// </summary>
        void MinimodeConfigClosed();

        /// <summary>
        /// Get the name of the minimode plugin.
        /// </summary>
        /// <returns>The name string.</returns>
        string GetMinimodeName();
        /// <summary>
        /// Get the description of the minimode plugin.
        /// </summary>
        /// <returns>The description Flowdocument.</returns>
        FlowDocument GetMinimodeDescription();
        /// <summary>
        /// Gets if the minimode plugin has configuration.<br/>
        /// The host is asking this method, when showing the configuration UI
        /// for this plugin and is enabling or disabling the feature depending on the base value.
        /// </summary>
        bool MinimodeIsConfigable { get; }
        /// <summary>
        /// Get the preview image of the minimode plugin.
        /// </summary>
        BitmapImage PreviewPicMinimode { get; }

        #endregion
        #region Event Textfield Execution
        /// <summary>
        /// This function is called by the host to ask the plugin to check and start any 
        /// async operations using the text from the textfield. The text from the textfield is passed to the functions.
        /// Note that for use, everything is async!
        /// </summary>
        /// <param name="inputString"></param>
        /// <returns></returns>
        TextfieldXUsability CanUseForTextfieldX(string inputString);
        /// <summary>
        /// This function is called by the host to ask the plugin to start async checking for textfield plugins.
        /// </summary>
        /// <param name="inputString"></param>
        void StartAsyncTextfieldXCheck(string inputString);
        /// <summary>
        /// This function is called by the host to ask the plugin to stop async checking for textfield plugins.
        /// </summary>
        /// <param name="inputString"></param>
        void StopAsyncTextfieldXCheck(string inputString);

        /// <summary>
        /// Initializes the plugin for textfield extension functionality.<br/>
        /// This function is called before the actual
        /// execute function.
        /// </summary>
        void InitTextfieldX();
        /// <summary>
        /// The dispose function is called, when the plugin is no longer usable or
        /// GdS gets disposed.
        /// </summary>
        void DisposeTextfieldX();

        /// <summary>
        /// Function is called when the user presses F8
        /// in the text field of the program host and the
        /// plugin is in execule mode. The first parameter represents
        /// the result UIElement shown in the case of displaying information.
        /// In Cases, when performing parameter work only, the result is null.
        /// </summary>
        /// <param name="inputString">The entered text to be executed using the plugin.</param>
        /// <returns>A tripel if the operation was successfull and the UI-Result.</returns>
        TextfieldXExecFeedback DoTextfieldWork(string inputString);
        /// <summary>
        /// Advanced function is called when the user presses F8
        /// in the text field of the program host and the
        /// plugin is in execule mode. The returned UIElement represents
        /// the result UIElement shown in the case of displaying information.
        /// </summary>
        /// <param name="inputString">The entered text to be executed using the plugin.</param>
        /// <returns>UIElement of the result.</returns>
        UIElement DoTextfieldUniqueWork(string inputString);

        /// <summary>
        /// Show configuration window of this plugin and its content.
        /// </summary>
        /// <returns>UIElement to host in a window.</returns>
        UIElement ShowTextfieldXConfig();
        /// <summary>
        /// Called when the configuration is closed
        /// </summary>
        void TextfieldXConfigClosed();

        /// <summary>
        /// Get the name of the textfield extension plugin.
        /// </summary>
        /// <returns>The name string.</returns>
        string GetTextfieldXName();
        /// <summary>
        /// Get the description of the textfield extension plugin.
        /// </summary>
        /// <returns>The description Flowdocument.</returns>
        FlowDocument GetTextfieldXDescription();

        /// <summary>
        /// Returns the usage name that is shown on the host when using the extension.
        /// </summary>
        string GetTextfieldXActionName();

        /// <summary>
        /// Gets if the plugin should always be used without keyboard extension
        /// usage.
        /// </summary>
        bool TextfieldXEverytimeUse { get; }

        /// <summary>
        /// Gets if the plugin should be enabled for quick users (showing only
        /// favourit plugins to be used by the user.
        /// </summary>
        bool TextfieldXQuickUse { get; }

        /// <summary>
        /// Gets if the plugin has any kind of configuration.
        /// </summary>
        bool TextfieldXIsConfigable { get; }

        /// <summary>
        /// Used to return if the plugin requires a main window start call to the init function.
        /// </summary>
        bool StartupInitTextfieldX { get; }

        /// <summary>
        /// Gets the icon of the textfield extension plugin.
        /// </summary>
        UIElement TextfieldXIcon { get; }

        /// <summary>
        /// Gets the Settings icon of the textfield extension plugin.
        /// This image should be objectlike.
        /// </summary>
        BitmapImage TextfieldXSettingsIcon { get; }

        #endregion
        #region Event Tool
        /// <summary>
        /// Called in Program mode. Executes the Tool defined
        /// for this plugin.
        /// </summary>
        /// <param name="parameter">An optional string parameter.</param>
        /// <returns>True, id the Tool-Execution was sucessfull.</returns>
        bool ExecuteTool(string parameter);
        /// <summary>
        /// Called in configuration mode. Shows
        /// configuration window of the tool.
        /// </summary>
        /// <param name="Owner"></param>
        void ConfigTool(Window Owner);
        /// <summary>
        /// Returns if the tool is configureable.
        /// </summary>
        bool ToolIsConfigable { get; }
        /// <summary>
        /// Returns if the tool needs a parameter in config mode.
        /// </summary>
        bool ToolNeedsParameter { get; }
        /// <summary>
        /// Returns the name of tool of the plugin.
        /// </summary>
        string GetToolName();
        /// <summary>
        /// Return the Description of the tool method.
        /// </summary>
        /// <returns>Description of the tool method as FlowDocument</returns>
        FlowDocument GetToolDescription();
        /// <summary>
        /// Gets the results from the tool method.
        /// </summary>
        object Results { get; }

        /// <summary>
        /// Determines if the tool should use a parameter for the tool actions.
        /// </summary>
        bool AllowsToolParameter { get; }
        /// <summary>
        ///  UI element for selecting parameter for this tools.<br/>
        ///  This element is asked by the host if and when it is required. So it can
        ///  be in a seperate tab or in the main UI element.
        /// </summary>
        UIElement ParamSelectorTool { get; }
        /// <summary>
        /// Descriptive name of the parameter.<br/>
        /// The Name is used to show the Usage to the user so choose
        /// a name that is understandable. Example for a drop onto a file: Association name.
        /// </summary>
        string ToolPluginParamName { get; }
        /// <summary>
        /// Used to get and set the parameter used with this instance.
        /// </summary>
        string ToolPluginParam { get; set; }
        /// <summary>
        /// Gets Icon-Image for the Tool.
        /// </summary>
        UIElement IconTool { get; }

        #endregion
        #region Event Popup (for rightclick on nodes)
        /// <summary>
        /// Gets the name of the popup plugin.
        /// </summary>
        /// <returns></returns>
        string GetRKPluginName();

        /// <summary>
        /// Gets the description of the rightclick plugin.
        /// </summary>
        /// <returns>Flowdocument with description of the popup.</returns>
        FlowDocument GetRKPluginDescription();

        /// <summary>
        /// Get the preview image of the popup plugin.
        /// </summary>
        BitmapImage PreviewPicRK { get; }

        /// <summary>
        /// Returns if the plugin has any configuration method.
        /// </summary>
        bool RKPluginIsConfigable { get; }

        /// <summary>
        /// Determines if the rk plugin should use a parameter for the rightclick actions.
        /// </summary>
        bool AllowsRKParameter { get; }
        /// <summary>
        ///  UI element for selecting parameter for this rk plugin.<br/>
        ///  This element is asked by the host if and when it is required. So it can
        ///  be in a seperate tab or in the main UI element.
        /// </summary>
        UIElement ParamSelectorRKPlugin { get; }
        /// <summary>
        /// Descriptive name of the parameter.<br/>
        /// The Name is used to show the Usage to the user so choose
        /// a name that is understandable. Example for a file executing Plugin: Association name.
        /// </summary>
        string RKPluginParamName { get; }
        /// <summary>
        /// Used to get and set the parameter used with this instance.
        /// </summary>
        string RKPluginParam { get; set; }
        /// <summary>
        /// Determines if the mouse over text is shown manually or by the gds host.
        /// False, if the mouse over text is shown by the host, true if the plugin
        /// sets the mouse-over-text manually.
        /// </summary>
        bool RKManualMouseOverText { get; }
        /// <summary>
        /// The default mouseOver
        /// </summary>
        string RKDefaultMouseOverText { get; }
        /// <summary>
        /// Asks the plugin to create the mouse over text.
        /// </summary>
        /// <param name="param">The parameter used to create the string.</param>
        /// <returns>The string of the mouse-over text.</returns>
        string GetRKMouseOverText(string param);

        /// <summary>
        /// Returns the popup method and performs all the needed action.
        /// </summary>
        /// <param name="param">The parameter to use to do the work.</param>
        /// <param name="rkIndex">The rightklickindex, it the worker has to handle
        /// multiple rightclick actions.</param>
        /// <returns>True, if the execution was sucessfull.</returns>
        bool DoRKPluginWork(string param, int rkIndex);
        /// <summary>
        /// Gets the content / context menu of the plugin.
        /// </summary>
        /// <param name="param">The parameter used for creating the context menu.</param>
        /// <returns>The context menu.</returns>
        UIElement GetRKPluginInterface(string param);
        /// <summary>
        /// Gets the preview / test version of the content / context menu of the plugin.
        /// </summary>
        /// <param name="param">The parameter used for creating the context menu.</param>
        /// <returns>The preview of the context menu.</returns>
        UIElement GetRKPluginInterfacePreview(string param);

        /// <summary>
        /// Called when the user pressed save at the rightklick settings in gds.
        /// </summary>
        void RKSettingsSaved(string args);

        /// <summary>
        /// Called, when the statusInfo was clicked/pressed in the host. All performed actions which 
        /// should not be done, when user click statusInfo happens here.
        /// </summary>
        /// <param name="content">Content of the removed statusInfo.</param>
        void StatusInfoRemoved(UIElement content);

        #endregion
        #endregion

    }

    #endregion

    #region Eventhandling

    #region Events

    #region Host Specific

    /// <summary>
    /// This delegate has no sender and no arguments, unlike every other delegate here.
    /// </summary>
    public delegate void ApplicationStateChangedDelegate();
    /// <summary>
    /// The size arrives as a Rect, which includes a position, not only a width and height.
    /// </summary>
    public delegate void SizeChangeDelegate(object sender, SizeChangeEventArgs e);
    /// <summary>
    /// The same delegate serves the added, preview-added and removed key press events.
    /// </summary>
    public delegate void KeyPressAddedDelegate(object sender, KeyPressEventArgs e);
    /// <summary>
    /// This has the same signature as KeyPressAddedDelegate, but it is a separate type, and the two
    /// are not convertible to each other.
    /// </summary>
    public delegate void KeyPressExecutedDelegate(object sender, KeyPressEventArgs e);
    /// <summary>
    /// Its arguments hold a single StateOfLicense value.
    /// </summary>
    public delegate void LicenseChangedDelegate(object sender, LicenseChangedEventArgs e);
    /// <summary>
    /// Its arguments hold the old and new language as untyped strings.
    /// </summary>
    public delegate void LanguageChangeDelegate(object sender, LanguageChangeEventArgs e);
    /// <summary>
    /// Its arguments hold a SolidColorBrush. The brush is shared by reference with the raiser, not
    /// duplicated.
    /// </summary>
    public delegate void ColorChangeDelegate(object sender, ColorChangeEventArgs e);

    #endregion

    #region Textfield Execution
    /// <summary>
    /// Copying the TextfieldXCheckEventArgs struct copies only references. Sender, MixedUseUI,
    /// TopHitIcon and the IPlugin and UIElement fields inside ResultEntry still point to the same
    /// objects. A WPF UIElement can have only one visual parent, so the same element cannot be
    /// placed in two containers at once.
    /// </summary>
    public delegate void TextfieldXCheckDelegate(object sender, TextfieldXCheckEventArgs e);
    #endregion

    #region Window/Actionfield Event
    /// <summary>
    /// Delegate for Window/Actionfield events.
    /// </summary>
    /// <param name="sender">Sender, in this case the Host</param>
    /// <param name="e">Event Arguments</param>
    public delegate void WindowStateChangedDelegate(object sender, WindowStateChangedEventArgs e);
    #endregion

    #endregion


    #region EventArgs

    

    #region Host
    /// <summary>
    /// All event argument structs here expose public fields, not properties. WPF data binding works
    /// on properties, so these values cannot be bound to directly. In a zero-initialized instance
    /// NewBrush is null.
    /// </summary>
    public struct ColorChangeEventArgs
    {
        /// <summary>
        /// A SolidColorBrush is a WPF Freezable. Unless it is frozen, it can only be used on the
        /// thread that created it, so a handler running on another thread must marshal through the
        /// brush's Dispatcher.
        /// </summary>
        public SolidColorBrush NewBrush;
    }
    /// <summary>
    /// In a zero-initialized instance NewSize is default(Rect), which is 0,0,0,0. Rect.Empty has
    /// infinite position and negative infinite size, so comparing against Rect.Empty does not
    /// detect an unset value.
    /// </summary>
    public struct SizeChangeEventArgs
    {
        /// <summary>
        /// The name says size, but a Rect also carries X and Y. Use Width and Height for the size
        /// alone.
        /// </summary>
        public Rect NewSize;
    }
    /// <summary>
    /// The field is a public lowercase field named presses, and it is null in a zero-initialized
    /// instance. Handlers should allow for null as well as an empty string.
    /// </summary>
    public struct KeyPressEventArgs
    {
        /// <summary>
        /// Contains the presses:
        /// Trennzeichen symbol: ; 
        /// .w  Wait X milliseconds.
        /// .d  KeyDown key
        /// .u  KeyUp key
        /// mouse: .iDown  .iUp    Mouse: .lDown .lUp .mDown .mUp .rDown .rUp
        /// Keyboard: a oder shift+a oder steuerung + vent + a
        /// </summary>
        public string presses;
    }

    /// <summary>
    /// In a zero-initialized instance LicenseKind is Shareware, because that member has the value
    /// 0.
    /// </summary>
    public struct LicenseChangedEventArgs
    {
        /// <summary>
        /// This holds the kind after the change. The struct has no field for the previous kind.
        /// </summary>
        public StateOfLicense LicenseKind;
    }

    /// <summary>
    /// The members take the implicit values 0 and 1. Inserting or reordering members changes the
    /// numbers behind existing names, and also changes which kind a default value represents.
    /// </summary>
    public enum StateOfLicense
    {
        /// <summary>
        /// This has the value 0. It is also what default(StateOfLicense) and any unset field of
        /// this type hold.
        /// </summary>
        Shareware,
        /// <summary>
        /// This has the value 1.
        /// </summary>
        Vollversion
    }

    /// <summary>
    /// Both strings are null in a zero-initialized instance.
    /// </summary>
    public struct LanguageChangeEventArgs
    {
        /// <summary>
        /// This is the language after the change.
        /// </summary>
        public string NewLang;
        /// <summary>
        /// This is the language before the change. Comparing it with NewLang shows whether anything
        /// actually changed.
        /// </summary>
        public string OldLang;
    }

    /// <summary>
    /// Information about a program installed on the system.
    /// </summary>
    public struct InstalledProgrammInfo
    {
        /// <summary>
        /// The name of the program.
        /// </summary>
        public string ProgrammName { get; set; }
        /// <summary>
        /// The path of the program.
        /// </summary>
        public string ProgrammPath { get; set; }
    }

    /// <summary>
    /// This is passed by value to IPlugin.CreateDropUIElement, so a plugin that edits its copy does
    /// not change the caller's values. Both fields are null when the struct is zero-initialized.
    /// </summary>
    public struct FileDropArgs
    {
        /// <summary>
        /// The Param passed to the plugin.
        /// </summary>
        public string Param;

        /// <summary>
        /// The description of the drop operation to be shown in the notification or
        /// in the programFeed.
        /// </summary>
        public string FileDropDesc;
    }
    /// <summary>
    /// Different options for hiding and showing the feedUI, regarding
    /// the actionFavgrond.
    /// </summary>
    public enum HideActionfieldFeed
    {
        /// <summary>Shows all actionfieldelemts</summary>
        ShowAll,
        /// <summary>Contracts other feedelements</summary>
        ContractOtherFeedElements,
        /// <summary>Hides all other actionfieldelemts</summary>
        HideOtherFeedElements
    }
    #endregion

    #region Textfield Execution
    /// <summary>
    /// Result struct of the CanUseForTextfieldX function.
    /// </summary>
    public enum TextfieldXUsability
    {
        /// <summary>
        /// Plugin can not be used for the passed text.
        /// </summary>
        NoUse,
        /// <summary>
        /// Plugin can be used for the passed text and should
        /// be the alone plugin used for the task.
        /// </summary>
        UseUnique,
        /// <summary>
        /// Plugin can be used for the passed text and should
        /// be used along other plugins using the text task.
        /// </summary>
        UseMixed,
        /// <summary>
        /// Plugin can be used as any text, using the textfield function, but will
        /// not display additional Hintinfo for using the plugin for the passed text.
        /// </summary>
        UseAsEnty
    }

    /// <summary>
    /// Result struct of the DoTextfieldWork function.<br/>
    /// </summary>
    public struct TextfieldXExecFeedback
    {
        /// <summary>
        /// The Result object of the execution.
        /// </summary>
        public object Result;
        /// <summary>
        /// A new Textfield Text that is used by the next Task or Textfield Plugin.
        /// This value has the task to replace the current Text of the Textfield, so
        /// the result of the Task Plugins can be used by the next task.<br/>
        /// Note: Best practice for this Plugins are Filepath transformations.
        /// </summary>
        public string NewTextfieldXText;
        /// <summary>
        /// The results to be shown in the textfield or if the plugin execution
        /// was a success. Possible shown feedback elemets are the mixed plugin
        /// using mode or a window contianing an object (UI).
        /// </summary>
        public FeedbackKind Feedback;

        /// <summary>
        /// Use to set the Size of the showed window. Default-Value resizes window
        /// to 350x200. If the point is negative, it will be ignored.
        /// </summary>
        public Point Size;
    }

    /// <summary>
    /// The members take the implicit values NoFeedback = 0, Textfield = 1, ActionfieldAutoClose =
    /// 2, ActionfieldManualClose = 3, Window = 4 and CloseActfield = 5. A TextfieldXExecFeedback
    /// created with new or default therefore has Feedback set to NoFeedback.
    /// </summary>
    public enum FeedbackKind
    {
        /// <summary>
        /// This has the value 0 and is the default, so it is what a result gets when Feedback is
        /// never assigned.
        /// </summary>
        NoFeedback,
        /// <summary>
        /// This has the value 1.
        /// </summary>
        Textfield,
        /// <summary>
        /// This has the value 2. Its counterpart ActionfieldManualClose follows it directly.
        /// </summary>
        ActionfieldAutoClose,
        /// <summary>
        /// This has the value 3.
        /// </summary>
        ActionfieldManualClose,
        /// <summary>
        /// This has the value 4. The Size field of TextfieldXExecFeedback describes the size of
        /// this window.
        /// </summary>
        Window,
        /// <summary>
        /// This has the value 5 and is the last member. A new member added after it gets 6 without
        /// renumbering the rest.
        /// </summary>
        CloseActfield
    }

    /// <summary>
    /// In a zero-initialized instance SetMixedUse, SetTextfieldEntry and CanUseAsTopHit are all
    /// false. Such an instance therefore asks for neither mixed use, a textfield entry nor a top
    /// hit, and the reference fields are null. Set the flag together with its payload: SetMixedUse
    /// with MixedUseUI, SetTextfieldEntry with ResultEntry, and CanUseAsTopHit with TopHitExecText
    /// and TopHitIcon.
    /// </summary>
    public struct TextfieldXCheckEventArgs
    {
        /// <summary>
        /// The Plugin that sends the additional Entry.
        /// </summary>
        public IPlugin Sender;
        /// <summary>
        /// The checked text.
        /// </summary>
        public string CheckedText;

        /// <summary>
        /// Set to true, if the plugin accepts the immidiately use the mixed plugin info
        /// for the textfield Entry, without any Entry shown in the textfield.
        /// </summary>
        public bool SetMixedUse;
        /// <summary>
        /// An optional UIElement to be shown with the mixed hint info
        /// received using SetMixedUse.<br/>
        /// If not set, the host uses the standard icon hint of the plugin.<br/>
        /// Normally your tell the icon and the desciption.
        /// </summary>
        public UIElement MixedUseUI;
        /// <summary>
        /// Set to true, if the plugin wants to set a new entry for the textfield.
        /// </summary>
        public bool SetTextfieldEntry;
        /// <summary>
        /// The TextfieldExtension Entry that the plugin wants to send to the host.
        /// </summary>
        public TextfieldXResultEntry ResultEntry;

        /// <summary>
        /// If this plugin can be used as a top hit. If true, it will
        /// be the first shown plugin in the list and is the only plugin
        /// other then the current shown accelarated plugin, that the user
        /// can use by pressing tab.
        /// </summary>
        public bool CanUseAsTopHit;

        /// <summary>
        /// The main execution text on the textfield. This text is shown eg.
        /// when selecting a top hit and pressing the extension button.
        /// The default value is specified by the host.
        /// </summary>
        public string TopHitExecText;

        /// <summary>
        /// The icon used for the Top Hit. The Default value
        /// is specified by the host.
        /// </summary>
        public UIElement TopHitIcon;
    }

    /// <summary>
    /// Used to add additional Entries to the host shown list.
    /// </summary>
    public struct TextfieldXResultEntry
    {
        /// <summary>
        /// The Plugin that creates this entry.
        /// </summary>
        public IPlugin Plugin;

        /// <summary>
        /// The user interface for the Icon.
        /// </summary>
        public UIElement Icon;
        /// <summary>
        /// The description of the execution. Usually this
        /// should be the plugin description.
        /// </summary>
        public string Description;
        /// <summary>
        /// The exec text, that will be set as content in the host
        /// textfield if choosen by the user.
        /// </summary>
        public string ExecText;
    }
    #endregion

    #region Actionfield/Window

    /// <summary>
    /// Contains a bool that shows if the window was opened or closed.
    /// Used to determine Actionfield and Window events.
    /// </summary>
    public struct WindowStateChangedEventArgs
    {
        /// <summary>
        /// True, if the feed was opened. If the statechange
        /// for actionfield items, the value has no meaning.
        /// </summary>
        public bool FeedWasOpened;
    }
    #endregion
    #endregion

    #endregion
}
