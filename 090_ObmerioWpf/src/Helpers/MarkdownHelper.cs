using Markdig;

namespace Obmerio.Wpf.Helpers
{
	/// <summary>Utilities for displaying Markdown, by converting it to HTML (Markdig).</summary>
	public static class MarkdownHelper
	{
		/// <summary>Converts Markdown text to a valid HTML document.</summary>
		public static string? ConvertMarkdownToHtml(string markdown)
		{
			// Blank or whitespace-only input yields null, not an empty document, so callers must
			// handle a null result.
			if(string.IsNullOrWhiteSpace(markdown))
				return null;

			// Enable advanced extensions (tables, code, task lists, URL autolinks, etc.).
			var pipeline = new MarkdownPipelineBuilder()
				.UseAdvancedExtensions()
				.Build();

			// The pipeline is rebuilt on every call; advanced extensions add tables, task lists
			// and autolinks on top of CommonMark.
			var htmlBody = global::Markdig.Markdown.ToHtml(markdown, pipeline);
			return WrapAsHtmlDocument(htmlBody);
		}

		/// <summary>Wraps the HTML body into a full document with sane defaults and default styles.</summary>
		private static string WrapAsHtmlDocument(string bodyHtml)
		{
			// A null body is rendered as an empty page body.
			if(bodyHtml is null)
				bodyHtml = string.Empty;

			// Minimal default CSS — small, but sufficient for code and tables.
			const string doc = @"<!doctype html>
<html>
<head>
  <meta charset=""utf-8"" />
  <meta name=""viewport"" content=""width=device-width, initial-scale=1"" />
  <title>Markdown</title>
  <style>
    body { font-family: Segoe UI, Arial, sans-serif; margin: 16px; }
    code, pre { font-family: Consolas, 'Courier New', monospace; }
    pre { background: #f6f8fa; padding: 12px; border-radius: 6px; overflow-x: auto; }
    table { border-collapse: collapse; }
    th, td { border: 1px solid #ddd; padding: 6px 10px; }
    a { color: #0969da; }
    blockquote { border-left: 4px solid #ddd; padding-left: 12px; color: #555; }
  </style>
</head>
<body>
{0}
</body>
</html>";

			return string.Format(doc, bodyHtml);
		}
	}
}
