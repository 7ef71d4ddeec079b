/*
 * Declares the delegate signature handlers use, taking a sender object and a
 * FileUploadCompletedEventArgs instance.
 */
using System.ComponentModel.Composition;
using Microsoft.LightSwitch;
namespace PictureFileManager
{
	public delegate void FileUploadCompletedEvent(object sender, FileUploadCompletedEventArgs args);
}
