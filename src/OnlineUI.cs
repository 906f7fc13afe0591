using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using PELTELOR.ElreVia.Core.Objects;

using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.OnlineUI
{
	#region public struct OnlineState

	/// <summary>
	/// Represents the online mode
	/// </summary>
	[ReleasedClass]
	public struct OnlineState
	{
		#region public fields

		/// <summary>
		/// Guid of an online application
		/// </summary>
		public Guid OnlineApplication;

		/// <summary>
		/// To be used with Multi-Instance-Application
		/// </summary>
		public string InstancePath;
		
		#endregion

		#region Compare

		/// <summary>
		/// Compare with another object
		/// </summary>
		/// <param name="obj">another object</param>
		/// <returns>True if the objects are equal</returns>
		public override bool Equals(object obj)
		{
			// The is test is false both for a null argument and for any other boxed type. Equals
			// therefore never throws and never matches across types.
			if (!(obj is OnlineState))
				return false;
			// This unboxing cast cannot fail after the check above. It produces a copy, so the
			// comparison never touches the caller's boxed value.
			OnlineState that = (OnlineState)obj;
			// String == compares ordinally and is case-sensitive, so paths that differ only in
			// letter case are different states. Two null paths count as equal. A null path and a
			// non-null path never do, even when the Guids match.
			return OnlineApplication == that.OnlineApplication && InstancePath == that.InstancePath;
		}

		/// <summary>
		/// Get HashCode of this object
		/// </summary>
		/// <returns>Hashcode</returns>
		public override int GetHashCode()
		{
			// Calling GetHashCode on a null InstancePath would throw, so a null path hashes as the
			// application Guid alone. This stays consistent with Equals because two equal states
			// always share the same path, null included. Any field added to Equals must also be
			// folded in here, or equal states could land in different hash buckets.
			if (InstancePath != null)
				return OnlineApplication.GetHashCode() ^ InstancePath.GetHashCode();
			else
				return OnlineApplication.GetHashCode();
		}

		#endregion

		#region ToString

		/// <summary>
		/// Textual representation of the OnlineState
		/// </summary>
		/// <returns>Textual representation of the OnlineState</returns>
		public override string ToString()
		{
			// For a struct this yields the fully qualified type name, the same text for every
			// instance. It carries neither the application Guid nor the instance path.
			return base.ToString();
		}

		#endregion
	}

	#endregion

	#region interface as part of the programming system interface

	#region delegate AfterLoginEventHandler and AfterLogoutEventHandler

	/// <summary>
	/// Event arguments of an online ui services event
	/// </summary>
	[ReleasedClass]
	public class OnlineUIServicesEventArgs : EventArgs
	{
		#region ctor

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="onlineApplicationGuid">guid of the event's application</param>
		public OnlineUIServicesEventArgs(Guid onlineApplicationGuid)
		{
			// The Guid is fixed at construction and the class exposes no setter, so every handler
			// of one event sees the same application.
			_onlineApplicationGuid = onlineApplicationGuid;
		}

		#endregion

		#region public fields

		/// <summary>
		/// Assigned only in the constructor; the public property is read-only.
		/// </summary>
		private Guid _onlineApplicationGuid;

		/// <summary>
		/// Guid of the event's application
		/// </summary>
		public Guid OnlineApplicationGuid { get { return _onlineApplicationGuid; } }

		#endregion
	}

	/// <summary>
	/// Event handler for after login
	/// </summary>
	[ReleasedDelegate]
	public delegate void AfterLoginEventHandler(object sender, OnlineUIServicesEventArgs e);
	/// <summary>
	/// Event handler for after logout
	/// </summary>
	[ReleasedDelegate]
	public delegate void AfterLogoutEventHandler(object sender, OnlineUIServicesEventArgs e);

	#endregion

	#endregion

	#region interface as part of the programming system components

	#region interface IChangeForceValue for CallingDlg and module interface

	/// <summary>
	/// Interface for the Login_Settings_ChangeForceValueService
	/// </summary>
	[ReleasedInterface]
	public interface IChangeForceValueService
	{
		/// <summary>
		/// start the dialog to change the value
		/// </summary>
		/// <param name="stExpression">expression to change or force</param>
		/// <param name="stType">type of the expression</param>
		/// <param name="stCurrentValue">current value of the expression</param>
		/// <param name="oPreparedValue">prepared value; use this as default</param>
		/// <param name="bForced">true, if the expression is forced; false, if the expression will be changed</param>
		/// <returns>true, if the user pushed 'Accept'-Button, false if the user pushed 'Cancel'-Button</returns>
		bool Invoke(string stExpression, string stType, string stCurrentValue, ref object oPreparedValue, bool bForced);
	}

	/// <summary>
	/// Interface for the Login_Settings_ChangeForceValueService
	/// </summary>
	[ReleasedInterface]
	public interface IChangeForceValueService2 : IChangeForceValueService
	{
		/// <summary>
		/// start the dialog to change the value
		/// </summary>
		/// <param name="stExpression">expression to change or force</param>
		/// <param name="cType">type of the expression</param>
		/// <param name="stCurrentValue">current value of the expression</param>
		/// <param name="oPreparedValue">prepared value; use this as default</param>
		/// <param name="bForced">true, if the expression is forced; false, if the expression will be changed</param>
		/// <param name="application">Guid of application, which is concerned; used for vaild enumeration values</param>
		/// <returns>true, if the user pushed 'Accept'-Button, false if the user pushed 'Cancel'-Button</returns>
		bool Invoke(string stExpression, PELTELOR.ElreVia.Core.LanguageModel.ICompiledType cType, string stCurrentValue, ref object oPreparedValue, bool bForced, Guid application);
	}

	#endregion


	#region Extensibility Point IHasOnlineMode

	/// <summary>
	/// Control interface to select the online mode for a meta-object editor.
	/// </summary>
	[ReleasedInterface]
	public interface IHasOnlineMode
	{
		/// <summary>
		/// Select the application and instance for an online change.
		/// </summary>
		/// <param name="uiServices">UI services</param>
		/// <param name="onlineState">online state result</param>
		/// <returns>true, if online state was created.</returns>
		bool SelectOnlineState(IOnlineUIServices uiServices, out OnlineState onlineState);

		/// <summary>
		/// Get or set the current online state of the control.
		/// </summary>
		OnlineState OnlineState
		{
			// OnlineState is a value type, so the getter hands out a copy. Changing a field on
			// that copy has no effect on the control until the whole value is assigned back
			// through the setter.
			get;
			set;
		}
	}

	/// <summary>
	/// Control interface to select the online mode for a meta-object editor (extended).
	/// </summary>
	[ReleasedInterface]
	public interface IHasOnlineMode2 : IHasOnlineMode
	{
		/// <summary>
		/// Try to set the temporary flag 'NotifyOnly'
		/// </summary>
		/// <returns>'NotifyOnly' mode after 'Try-To-Set'</returns>
		bool NotifyOnly();
	}

	/// <summary>
	/// Control interface to select the online mode for a meta-object editor (extended).
	/// </summary>
	[ReleasedInterface]
	public interface IHasOnlineMode3 : IHasOnlineMode2
	{
		/// <summary>
		/// Property FlowControlEnabled
		/// </summary>
		bool FlowControlEnabled { get; set; }
	}

	#endregion

	#region Extensibility Point IOnlineUIServices

	/// <summary>
	/// Represents a service for selecting the application and instance to be used for online changes.
	/// </summary>
	[ReleasedInterface]
	public interface IOnlineUIServices
	{
		/// <summary>
		/// Set the specified online state before calling SelectOnlineState(). 
		/// This is useful if there are other means than calling SelectOnlineState() to go online. 
		/// </summary>
		/// <param name="onlineState">online state</param>
		/// <remarks>
		/// You must call EndPreselect afterwards.
		/// </remarks>
		void BeginPreselectOnlineState(OnlineState onlineState);

		/// <summary>
		/// Forget the preselected online state
		/// </summary>
		void EndPreselectOnlineState();

		/// <indevelopment version=">=2.4" />
		/// <summary>
		/// Select the application and instance for an online change.
		/// </summary>
		/// <param name="nProjectHandle">project handle</param>
		/// <param name="objectGuid">guid of the meta-object to online change</param>
		/// <param name="onlineState">online state result</param>
		/// <returns>true, if online state was created.</returns>
		bool SelectOnlineState(int nProjectHandle, Guid objectGuid, out OnlineState onlineState);

		/// <indevelopment version=">=2.4" />
		/// <summary>
		/// Select the application and instance for an online change.
		/// </summary>
		/// <param name="nProjectHandle">project handle</param>
		/// <param name="objectGuid">guid of the meta-object to online change</param>
		/// <param name="formatter">use IInstanceFormatter interface to format the resulting instance only if it is known</param>
		/// <param name="onlineState">online state result</param>
		/// <returns>true, if online state was created.</returns>
		bool SelectOnlineStateFormatted(int nProjectHandle, Guid objectGuid, IInstanceFormatter formatter, out OnlineState onlineState);
	}

	/// <summary>
	/// Represents a service for selecting the application and instance to be used for online changes.
	/// </summary>
	[ReleasedInterface]
	public interface IOnlineUIServices2 : IOnlineUIServices
	{
		/// <summary>
		/// Event after Login.
		/// </summary>
		event AfterLoginEventHandler AfterLogin;

		/// <summary>
		/// Event after Logout.
		/// </summary>
		event AfterLogoutEventHandler AfterLogout;
	}

	/// <summary>
	/// Represents a service for selecting an online application.
	/// </summary>
	[ReleasedInterface]
	public interface IOnlineUIServices3 : IOnlineUIServices2
	{
		/// <summary>
		/// Login a project.
		/// </summary>
		/// <param name="appGuid">guid of application to login</param>
		void Login(Guid appGuid);
	}

	/// <indevelopment version="2.4" />
	/// <summary>
	/// Represents a service to test if a meta-object is used online.
	/// </summary>
	[ReleasedInterface]
	public interface IOnlineUIServices4 : IOnlineUIServices3
	{
		/// <summary>
		/// Test if a meta-object is used online.
		/// </summary>
		/// <param name="mos">meta-object stub</param>
		/// <returns>true, if the meta-object is used online</returns>
		bool IsUsedOnline(IMetaObjectStub mos);
	}

	/// <indevelopment version="3.2" />
	/// <summary>
	/// Represents a service to allow online modification.
	/// </summary>
	[ReleasedInterface]
	public interface IOnlineUIServices5 : IOnlineUIServices4
	{
		/// <summary>
		/// Enable online modification. This is a kind of reference counted operation.
		/// </summary>
		void BeginAllowOnlineModification();

		/// <summary>
		/// Disable online modification. This is a kind of reference counted operation.
		/// </summary>
		void EndAllowOnlineModification();
	}

	#endregion

	#region Extensibility Point IInstanceFormatter

	/// <indevelopment version="2.4" />
	/// <summary>
	/// Select the format of the instance path component.
	/// </summary>
	[ReleasedInterface]
	public interface IInstanceFormatter
	{
		/// <summary>
		/// Returns the formatted value of the given standard instance path component.
		/// </summary>
		/// <param name="gdApplication">guid of application to format</param>
		/// <param name="stOriginalInstance">instance to format</param>
		/// <returns>formatted instance</returns>
		string FormatInstance(Guid gdApplication, string stOriginalInstance);
	}

	#endregion

	#region Multiple download items and extension points

	#region ExtensionPoint IMultipleDownloadReorganizer

	/// <summary>
	/// Allows a custom reorganization of the download items
	/// </summary>
	[ReleasedInterface]
	public interface IMultipleDownloadReorganizer
	{
		/// <summary>
		/// Check the order of the download items and does a user-specified reorganization, if required.
		/// </summary>
		/// <param name="items">examined download items</param>
		/// <param name="bIsOnLoad">true, if this method is called when loading the download items. Please suppress GUI if false.</param>
		/// <returns>true, if the order was changed; false, else</returns>
		bool CheckOrder(System.Collections.Generic.IList<IMultipleDownloadCheckBoxItem> items, bool bIsOnLoad);
	}
	#endregion

	#region ExtensionPoint IMultipleDownloadExtensionProvider

	/// <summary>
	/// Represents a multiple download extension provider supplying extensions for 
	/// the multiple download, multiple delete or other currently unknown operations.
	/// </summary>
	[ReleasedInterface]
	public interface IMultipleDownloadExtensionProvider
	{
		/// <summary>
		/// Get a textual name of the extension provider.
		/// </summary>
		string Name { get; }

		/// <summary>
		/// Get all extensions for the multiple download operation.
		/// </summary>
		/// <returns>multiple download extensions</returns>
		IMultipleDownloadExtension[] GetExtensions();
	}

	#endregion

	#region ExtensionPoint IMultipleDownloadExtension

	/// <summary>
	/// Represents a single step in the multiple download operation.
	/// </summary>
	[ReleasedInterface]
	public interface IMultipleDownloadExtension
	{
		/// <summary>
		/// Get the provider of this extension.
		/// </summary>
		IMultipleDownloadExtensionProvider Provider { get; }

		/// <summary>
		/// Get the name of this extension for pane item name.
		/// </summary>
		string Name { get; }

		/// <summary>
		/// Indicate that the download extension is checked in the multiple download window.
		/// </summary>
		bool Selected { get; }

		/// <summary>
		/// This extension checks all selected applications as part of the download process.
		/// </summary>
		/// <param name="context">multiple download context containing the selected applications</param>
		void Check(IMultipleDownloadContext context);

		/// <summary>
		/// This extension builds all selected applications as part of the download process.
		/// </summary>
		/// <param name="context">multiple download context containing the selected applications</param>
		void Build(IMultipleDownloadContext context);

		/// <summary>
		/// This extension tests the communication config of all selected applications as part of the download process.
		/// </summary>
		/// <param name="context">multiple download context containing the selected applications</param>
		void TestConnection(IMultipleDownloadContext context);

		/// <summary>
		/// Perform the download using the given context.
		/// </summary>
		/// <param name="context">multiple download context containing the selected applications</param>
		bool PerformDownload(IMultipleDownloadContext context);
	}

	#endregion

	#region ExtensionPoint IMultipleDownloadContext

	/// <summary>
	/// Options for online change when there is a change of bootproject.
	/// </summary>
	public enum OnlineChangeOption : int
	{
		/// <summary>
		/// Do not perform online change.
		/// </summary>
		[ReleasedEnumMember]
		Never = 0,
		/// <summary>
		/// Perform online change. Inform the user when there are errors during online change.
		/// </summary>
		[ReleasedEnumMember]
		Try = 1,
		/// <summary>
		/// Perform online change. Reset the controller if there are errors during online change.
		/// </summary>
		[ReleasedEnumMember]
		Force = 2
	}

	/// <summary>
	/// Represents the context in which the multiple download is carried out.
	/// </summary>
	[ReleasedInterface]
	public interface IMultipleDownloadContext
	{
		/// <summary>
		/// Get all selected applications.
		/// </summary>
		Guid[] Applications { get; }

		/// <summary>
		/// Get all selected extensions.
		/// </summary>
		IMultipleDownloadExtension[] Extensions { get; }

		/// <summary>
		/// Get whether to update persistent variables after new downloads (true, if selected)
		/// </summary>
		bool InitPersistentVars { get; }

		/// <summary>
		/// Get whether to delete old applications (which are not downloaded) after the download.
		/// </summary>
		bool DeleteOldApps { get; }

		/// <summary>
		/// Get whether to start applications after the download (tree node option "Start all applications").
		/// </summary>
		bool StartAllApps { get; }

		/// <summary>
		/// Get whether to cancel the multiple download operation completely in case of errors ("Abort on Error" switch).
		/// </summary>
		bool ThrowIfAborted { get; }

		bool OmitResultDialog { get; }

		/// <summary>
		/// The underlying values of OnlineChangeOption are pinned to Never 0, Try 1 and Force 2.
		/// Renumbering them would change the meaning of any value already stored or passed as an
		/// int.
		/// </summary>
		OnlineChangeOption OnlineChange { get; }
	}

	#endregion

	#region ExtensionPoint IMultipleDownloadCheckBoxItem
	/// <summary>
	/// One checkbox item of multiple download operation.
	/// </summary>
	[ReleasedInterface]
	public interface IMultipleDownloadCheckBoxItem
	{
		/// <summary>
		/// Get the guid of the related project application.
		/// With null the item is independent from applications.
		/// </summary>
		Guid ApplicationGuid { get; }

		/// <summary>
		/// Get the extension of this item.
		/// </summary>
		IMultipleDownloadExtension Extension { get; }

		/// <summary>
		/// Show a checkbox to enable/disable item.
		/// </summary>
		bool IsChecked { get; set; }

		/// <summary>
		/// Name of the item that is shown in the treevist gui.
		/// </summary>
		string VisibleName { get; }
	}

	#endregion

	#endregion

	#endregion
}
