using System.CodeDom.Compiler;
using System.Diagnostics;

/// <summary>
/// A strongly-typed resource class, for looking up localized strings, etc.
/// </summary>
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
internal sealed class ImageResources
{
	private static global::System.Resources.ResourceManager resourceMan;

	private static global::System.Globalization.CultureInfo resourceCulture;

	internal ImageResources()
	{
	}

	/// <summary>
	/// Returns the cached ResourceManager instance used by this class.
	/// </summary>
	internal static global::System.Resources.ResourceManager GetResourceManager()
	{
		if (object.ReferenceEquals(resourceMan, null))
		{
			global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("resources.Application", typeof(ImageResources).Assembly);
			resourceMan = temp;
		}
		return resourceMan;
	}

	/// <summary>
	/// Returns the culture used for all resource lookups using this strongly typed resource class.
	/// </summary>
	internal static global::System.Globalization.CultureInfo GetResourceCulture()
	{
		return resourceCulture;
	}

	/// <summary>
	/// Overrides the current thread's CurrentUICulture property for all resource lookups using this strongly typed resource class.
	/// </summary>
	internal static void SetResourceCulture(global::System.Globalization.CultureInfo value)
	{
		resourceCulture = value;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap001()
	{
		object obj = GetResourceManager().GetObject("1", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap002()
	{
		object obj = GetResourceManager().GetObject("10", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap003()
	{
		object obj = GetResourceManager().GetObject("100", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap004()
	{
		object obj = GetResourceManager().GetObject("101", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap005()
	{
		object obj = GetResourceManager().GetObject("102", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap006()
	{
		object obj = GetResourceManager().GetObject("103", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap007()
	{
		object obj = GetResourceManager().GetObject("104", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap008()
	{
		object obj = GetResourceManager().GetObject("105", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap009()
	{
		object obj = GetResourceManager().GetObject("106", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap010()
	{
		object obj = GetResourceManager().GetObject("107", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap011()
	{
		object obj = GetResourceManager().GetObject("108", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap012()
	{
		object obj = GetResourceManager().GetObject("109", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap013()
	{
		object obj = GetResourceManager().GetObject("11", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap014()
	{
		object obj = GetResourceManager().GetObject("110", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap015()
	{
		object obj = GetResourceManager().GetObject("111", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap016()
	{
		object obj = GetResourceManager().GetObject("112", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap017()
	{
		object obj = GetResourceManager().GetObject("113", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap018()
	{
		object obj = GetResourceManager().GetObject("114", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap019()
	{
		object obj = GetResourceManager().GetObject("115", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap020()
	{
		object obj = GetResourceManager().GetObject("116", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap021()
	{
		object obj = GetResourceManager().GetObject("117", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap022()
	{
		object obj = GetResourceManager().GetObject("118", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap023()
	{
		object obj = GetResourceManager().GetObject("119", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap024()
	{
		object obj = GetResourceManager().GetObject("12", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap025()
	{
		object obj = GetResourceManager().GetObject("120", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap026()
	{
		object obj = GetResourceManager().GetObject("121", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap027()
	{
		object obj = GetResourceManager().GetObject("122", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap028()
	{
		object obj = GetResourceManager().GetObject("123", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap029()
	{
		object obj = GetResourceManager().GetObject("124", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap030()
	{
		object obj = GetResourceManager().GetObject("125", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap031()
	{
		object obj = GetResourceManager().GetObject("126", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap032()
	{
		object obj = GetResourceManager().GetObject("127", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap033()
	{
		object obj = GetResourceManager().GetObject("128", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap034()
	{
		object obj = GetResourceManager().GetObject("129", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap035()
	{
		object obj = GetResourceManager().GetObject("13", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap036()
	{
		object obj = GetResourceManager().GetObject("130", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap037()
	{
		object obj = GetResourceManager().GetObject("131", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap038()
	{
		object obj = GetResourceManager().GetObject("132", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap039()
	{
		object obj = GetResourceManager().GetObject("133", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap040()
	{
		object obj = GetResourceManager().GetObject("134", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap041()
	{
		object obj = GetResourceManager().GetObject("135", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap042()
	{
		object obj = GetResourceManager().GetObject("136", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap043()
	{
		object obj = GetResourceManager().GetObject("137", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap044()
	{
		object obj = GetResourceManager().GetObject("138", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap045()
	{
		object obj = GetResourceManager().GetObject("139", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap046()
	{
		object obj = GetResourceManager().GetObject("14", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap047()
	{
		object obj = GetResourceManager().GetObject("140", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap048()
	{
		object obj = GetResourceManager().GetObject("141", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap049()
	{
		object obj = GetResourceManager().GetObject("142", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap050()
	{
		object obj = GetResourceManager().GetObject("143", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap051()
	{
		object obj = GetResourceManager().GetObject("144", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap052()
	{
		object obj = GetResourceManager().GetObject("145", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap053()
	{
		object obj = GetResourceManager().GetObject("146", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap054()
	{
		object obj = GetResourceManager().GetObject("147", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap055()
	{
		object obj = GetResourceManager().GetObject("148", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap056()
	{
		object obj = GetResourceManager().GetObject("149", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap057()
	{
		object obj = GetResourceManager().GetObject("15", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap058()
	{
		object obj = GetResourceManager().GetObject("150", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap059()
	{
		object obj = GetResourceManager().GetObject("151", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap060()
	{
		object obj = GetResourceManager().GetObject("152", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap061()
	{
		object obj = GetResourceManager().GetObject("153", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap062()
	{
		object obj = GetResourceManager().GetObject("154", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap063()
	{
		object obj = GetResourceManager().GetObject("155", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap064()
	{
		object obj = GetResourceManager().GetObject("156", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap065()
	{
		object obj = GetResourceManager().GetObject("157", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap066()
	{
		object obj = GetResourceManager().GetObject("158", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap067()
	{
		object obj = GetResourceManager().GetObject("159", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap068()
	{
		object obj = GetResourceManager().GetObject("16", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap069()
	{
		object obj = GetResourceManager().GetObject("160", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap070()
	{
		object obj = GetResourceManager().GetObject("161", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap071()
	{
		object obj = GetResourceManager().GetObject("162", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap072()
	{
		object obj = GetResourceManager().GetObject("163", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap073()
	{
		object obj = GetResourceManager().GetObject("164", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap074()
	{
		object obj = GetResourceManager().GetObject("165", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap075()
	{
		object obj = GetResourceManager().GetObject("166", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap076()
	{
		object obj = GetResourceManager().GetObject("167", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap077()
	{
		object obj = GetResourceManager().GetObject("168", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap078()
	{
		object obj = GetResourceManager().GetObject("169", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap079()
	{
		object obj = GetResourceManager().GetObject("17", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap080()
	{
		object obj = GetResourceManager().GetObject("170", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap081()
	{
		object obj = GetResourceManager().GetObject("171", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap082()
	{
		object obj = GetResourceManager().GetObject("172", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap083()
	{
		object obj = GetResourceManager().GetObject("173", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap084()
	{
		object obj = GetResourceManager().GetObject("174", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap085()
	{
		object obj = GetResourceManager().GetObject("175", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap086()
	{
		object obj = GetResourceManager().GetObject("176", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap087()
	{
		object obj = GetResourceManager().GetObject("177", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap088()
	{
		object obj = GetResourceManager().GetObject("178", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap089()
	{
		object obj = GetResourceManager().GetObject("179", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap090()
	{
		object obj = GetResourceManager().GetObject("18", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap091()
	{
		object obj = GetResourceManager().GetObject("180", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap092()
	{
		object obj = GetResourceManager().GetObject("181", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap093()
	{
		object obj = GetResourceManager().GetObject("182", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap094()
	{
		object obj = GetResourceManager().GetObject("183", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap095()
	{
		object obj = GetResourceManager().GetObject("184", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap096()
	{
		object obj = GetResourceManager().GetObject("185", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap097()
	{
		object obj = GetResourceManager().GetObject("186", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap098()
	{
		object obj = GetResourceManager().GetObject("187", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap099()
	{
		object obj = GetResourceManager().GetObject("188", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap100()
	{
		object obj = GetResourceManager().GetObject("189", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap101()
	{
		object obj = GetResourceManager().GetObject("19", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap102()
	{
		object obj = GetResourceManager().GetObject("190", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap103()
	{
		object obj = GetResourceManager().GetObject("191", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap104()
	{
		object obj = GetResourceManager().GetObject("192", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap105()
	{
		object obj = GetResourceManager().GetObject("193", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap106()
	{
		object obj = GetResourceManager().GetObject("194", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap107()
	{
		object obj = GetResourceManager().GetObject("195", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap108()
	{
		object obj = GetResourceManager().GetObject("196", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap109()
	{
		object obj = GetResourceManager().GetObject("197", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap110()
	{
		object obj = GetResourceManager().GetObject("198", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap111()
	{
		object obj = GetResourceManager().GetObject("199", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap112()
	{
		object obj = GetResourceManager().GetObject("2", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap113()
	{
		object obj = GetResourceManager().GetObject(StringTable.GetString(858093777), resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap114()
	{
		object obj = GetResourceManager().GetObject(StringTable.GetString(858093870), resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap115()
	{
		object obj = GetResourceManager().GetObject(StringTable.GetString(858093824), resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap116()
	{
		object obj = GetResourceManager().GetObject(StringTable.GetString(858093922), resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap117()
	{
		object obj = GetResourceManager().GetObject(StringTable.GetString(858093892), resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap118()
	{
		object obj = GetResourceManager().GetObject(StringTable.GetString(858093990), resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap119()
	{
		object obj = GetResourceManager().GetObject(StringTable.GetString(858093963), resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap120()
	{
		object obj = GetResourceManager().GetObject(StringTable.GetString(858094064), resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap121()
	{
		object obj = GetResourceManager().GetObject(StringTable.GetString(858094053), resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap122()
	{
		object obj = GetResourceManager().GetObject(StringTable.GetString(858094026), resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap123()
	{
		object obj = GetResourceManager().GetObject(StringTable.GetString(858094122), resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap124()
	{
		object obj = GetResourceManager().GetObject(StringTable.GetString(858094090), resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap125()
	{
		object obj = GetResourceManager().GetObject(StringTable.GetString(858094186), resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap126()
	{
		object obj = GetResourceManager().GetObject(StringTable.GetString(858094154), resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap127()
	{
		object obj = GetResourceManager().GetObject(StringTable.GetString(858094271), resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap128()
	{
		object obj = GetResourceManager().GetObject(StringTable.GetString(858094244), resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap129()
	{
		object obj = GetResourceManager().GetObject(StringTable.GetString(858094217), resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap130()
	{
		object obj = GetResourceManager().GetObject(StringTable.GetString(858094334), resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap131()
	{
		object obj = GetResourceManager().GetObject(StringTable.GetString(858094307), resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap132()
	{
		object obj = GetResourceManager().GetObject(StringTable.GetString(858094280), resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap133()
	{
		object obj = GetResourceManager().GetObject(StringTable.GetString(858094397), resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap134()
	{
		object obj = GetResourceManager().GetObject(StringTable.GetString(858094370), resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap135()
	{
		object obj = GetResourceManager().GetObject(StringTable.GetString(858094359), resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap136()
	{
		object obj = GetResourceManager().GetObject(StringTable.GetString(858094460), resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap137()
	{
		object obj = GetResourceManager().GetObject(StringTable.GetString(858094433), resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap138()
	{
		object obj = GetResourceManager().GetObject(StringTable.GetString(858094422), resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap139()
	{
		object obj = GetResourceManager().GetObject(StringTable.GetString(858094523), resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap140()
	{
		object obj = GetResourceManager().GetObject(StringTable.GetString(858094496), resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap141()
	{
		object obj = GetResourceManager().GetObject(StringTable.GetString(858094485), resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap142()
	{
		object obj = GetResourceManager().GetObject(StringTable.GetString(858094586), resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap143()
	{
		object obj = GetResourceManager().GetObject(StringTable.GetString(858094575), resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap144()
	{
		object obj = GetResourceManager().GetObject(StringTable.GetString(858094548), resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap145()
	{
		object obj = GetResourceManager().GetObject(StringTable.GetString(858092601), resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap146()
	{
		object obj = GetResourceManager().GetObject(StringTable.GetString(858092590), resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap147()
	{
		object obj = GetResourceManager().GetObject(StringTable.GetString(858092563), resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap148()
	{
		object obj = GetResourceManager().GetObject(StringTable.GetString(858092664), resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap149()
	{
		object obj = GetResourceManager().GetObject(StringTable.GetString(858092653), resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap150()
	{
		object obj = GetResourceManager().GetObject(StringTable.GetString(858092626), resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap151()
	{
		object obj = GetResourceManager().GetObject(StringTable.GetString(858092615), resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap152()
	{
		object obj = GetResourceManager().GetObject(StringTable.GetString(858092716), resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///   Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetBitmap153()
	{
		object obj = GetResourceManager().GetObject(StringTable.GetString(858092689), resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}
}
