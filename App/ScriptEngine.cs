using IronPython.Hosting;
using Microsoft.Scripting.Hosting;
using Ixrorio.Scripting;
using PythonEngine = Microsoft.Scripting.Hosting.ScriptEngine;

namespace Ixrorio.App
{
	/// <summary>
	/// The IronPython engine and the one scope that every script of an app runs in, so variables
	/// set before a run and made by it are read afterwards.
	/// </summary>
	public class ScriptEngine
	{
		private readonly PythonEngine _engine = Python.CreateEngine();
		private readonly ScriptScope _scope;

		public ScriptEngine()
		{
			_scope = _engine.CreateScope();
		}

		public object GetVariable(string name)
		{
			return _scope.GetVariable<object>(name);
		}

		public bool TryGetVariable(string name, out object value)
		{
			return _scope.TryGetVariable(name, out value);
		}

		public void SetVariable(string name, object value)
		{
			_scope.SetVariable(name, value);
		}

		/// <summary>
		/// Binds each named method of the host to the same name in the scope.
		/// </summary>
		public void Bind(object host, params string[] names)
		{
			foreach (string name in names)
				_scope.SetVariable(name, _engine.Operations.GetMember<object>(host, name));
		}

		/// <summary>
		/// The script is made readable to Python first (UnManglePython). A script that does
		/// not parse or fails while running throws; the message says what and where.
		/// </summary>
		public void Execute(string script)
		{
			Execute(script, _scope);
		}

		public ScriptScope CreateScope()
		{
			return _engine.CreateScope();
		}

		public void Execute(string script, ScriptScope scope)
		{
			try
			{
				_engine.Execute(ScriptingEngine.UnManglePython(script), scope);
			}
			catch (Microsoft.Scripting.SyntaxErrorException e)
			{
				throw new ScriptException("line " + e.Line + ": " + e.Message + ": " + e.GetCodeLine(), e);
			}
			catch (System.Exception e)
			{
				throw new ScriptException(_engine.GetService<ExceptionOperations>().FormatException(e), e);
			}
		}
	}

	/// <summary>
	/// A script failed; Message holds the Python error and its line.
	/// </summary>
	public class ScriptException : System.Exception
	{
		public ScriptException(string message, System.Exception inner)
			: base(message, inner)
		{
		}
	}
}
