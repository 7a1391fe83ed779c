// Stand-in for the JSON helper JsonFx: 21 client files import JsonFx.Json but call nothing in it, so only the namespace is given.
namespace JsonFx.Json
{
	static class NamespaceHolder { }
}
