/*
 * Declares event handler delegates; each pairs a sender with the int, message, object, progress or
 * text event argument type.
 */
namespace Obmerio.Core.Common
{
	public delegate void IntEventHandler(object sender, IntEventArgs e);
	public delegate void MessageEventHandler(object sender, MessageEventArgs e);
	public delegate void ObjectEventHandler(object sender, ObjectEventArgs e);
	public delegate void ProgressEventHandler(object sender, ProgressEventArgs e);
	public delegate void TextEventHandler(object sender, TextEventArgs e);
}
