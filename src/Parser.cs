using System;
using System.Collections;
using System.IO;
using System.Text;

namespace Template
{
	/// <summary>
	/// Простой парсинг для вида {{ABC}}
	/// </summary>
	public class Parser
	{
		public const string TagOpen = "{{";
		public const string TagClose = "}}";

		private string TemplateFile = "";

		private Hashtable Variables;

		public Parser()
		{
			// Контейнер с переменными
			Variables = new Hashtable();
		}

		/// <summary>
		/// Открываем темплейт
		/// </summary>
		/// <param name="TemplateFullPath"></param>
		public void OpenTemplate(string TemplateFullPath)
		{
			// On a missing file the path is cleared and an exception is thrown, so a later
			// ParseToString fails instead of reading an old template.
			if (File.Exists(TemplateFullPath)) TemplateFile = TemplateFullPath;
			else
			{
				TemplateFile = "";
				throw new Exception(String.Format("Parser.OpenTemplate: файл {0} не существует", TemplateFullPath));
			}
		}

		/// <summary>
		/// Устанавливаем значение переменной
		/// </summary>
		/// <param name="VariableName"></param>
		/// <param name="VariableValue"></param>
		public void SetVariable(string VariableName, object VariableValue)
		{
			// Values are stored as strings; a repeated name overwrites the earlier value, and a
			// null value throws here.
			Variables[VariableName] = VariableValue.ToString();
		}

		/// <summary>
		/// Парсим все тэги в теле документа, если есть совпадения тэгов с переменными, то запихиваем в них значения
		/// </summary>
		public string ParseToString()
		{
			StreamReader sr = new StreamReader(TemplateFile);

			StringBuilder sourseCode = new StringBuilder();

			try
			{
				sourseCode.Append(sr.ReadToEnd());
			}
			catch
			{
				throw;
			}
			finally
			{
				sr.Close();
			}

			// Replacement runs once per variable in Hashtable order, so a value that itself
			// contains a {{TAG}} may or may not be replaced later.
			foreach (string tag in Variables.Keys)
				sourseCode.Replace(TagOpen + tag + TagClose, Variables[tag].ToString());

			return sourseCode.ToString();
		}
	}
}
