// Stands in for the Android host: the java.lang classes the Java side makes (its exceptions).
namespace Java.Interop.Host.Lang;

[JavaClass ("java/lang/Throwable")]
class Throwable : JavaObject
{
	readonly string? message;

	public Throwable () { }
	public Throwable (string? message) => this.message = message;

	public string? GetMessage () => message;
}
