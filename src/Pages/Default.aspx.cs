/*
 * Fills one of three HTML templates, chosen by the query string, with fixed sample values through
 * Parser, and writes the result as the response. Template 3 is sent as an Excel attachment.
 * OpenTemplate must run before ParseToString, and it throws if the file is absent.
 */
using System;
using System.Web;
using System.Web.UI;
using Template;

namespace Template.Pages
{
	/// <summary>
	/// Пример использования простого парсера
	/// </summary>
	public class Default : Page
	{
		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			string Template = "1";
			if (Request.QueryString["Template"] != null)
			{
				Template = Request.QueryString["Template"];
				// Any other value falls back to "1", so ?Template=9 loads default_1.htm, and only
				// three file names can be built.
				if (Template != "1" && Template != "2" && Template != "3") Template = "1";
			}

			Trace.Warn("Начали работать с темплейтами");

			// Парсим по формату {{ABC}}

			Parser oParser = new Parser();

			// Пытаемся пользоваться значением {{NUMBER}}
			oParser.OpenTemplate(AppDomain.CurrentDomain.BaseDirectory + String.Format("Templates/default_{0}.htm", Template));
			oParser.SetVariable("NUMBER", "2347687");
			oParser.SetVariable("TYPE", "234-234-DD-9");
			oParser.SetVariable("DAT_START", "2003/01/01");
			oParser.SetVariable("DAT_END", "2003/03/03");

			oParser.SetVariable("TEXT", "Что-нибудь умное, с графиками, диаграммами, без ошибок");

			oParser.SetVariable("MANAGER", "Такой Т.О.");

			// The headers are set here, before the body is written.
			if (Template == "3")
			{
				// Включаем вывод отчёта в Excel

				Response.ContentType = "application/vnd.ms-excel";
				Response.AddHeader("Content-Disposition", "attachment; filename=Template_3.xls");
			}

			// Each set variable replaces every matching {{NAME}}. Placeholders with no variable
			// stay in the output.
			Response.Write(oParser.ParseToString());

			Trace.Warn("Закончили работать с темплейтами");
		}
	}
}
