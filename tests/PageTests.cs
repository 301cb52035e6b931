/*
 * End-to-end tests fetch the sample pages from a running server and check their HTML by plain
 * string and regular expression matching. xUnit creates one Site fixture for the class, so every
 * test talks to the same server process, started before the first test and stopped after the last.
 * The Events test changes that server's data by posting a delete. Count and Nested pull counts and
 * nested list items out of the markup.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace BindingSample.Tests
{
	public class PageTests : IClassFixture<Site>
	{
		private readonly Site site;

		public PageTests(Site site)
		{
			this.site = site;
		}

		private static int Count(string html, string text)
		{
			// Escape makes the text match literally, and matches do not overlap.
			return Regex.Matches(html, Regex.Escape(text)).Count;
		}

		[Fact]
		public void BasicSampleListsTheCustomersAndTheOwners()
		{
			string html = this.site.Get("BasicSample.aspx");
			Assert.Equal(11, Count(html, "<tr>"));
			Assert.Contains("<td>1</td><td>Hair Unlimited</td><td>12333</td>", html);
			Assert.Contains("<td>52</td><td>eVoting 2010</td><td>09812</td>", html);
			Assert.Contains("<td>1</td><td>John</td><td>Smith</td><td>1950</td>", html);
			Assert.Contains("<td>7</td><td>Michelle</td><td>Jonson</td><td>1920</td>", html);
		}

		[Fact]
		public void BasicSampleFormattingFormatsOrdersAndTellsOwnersWithPets()
		{
			string html = this.site.Get("BasicSampleFormatting.aspx");
			// The server runs in this machine's culture, as the test does.
			string date = DateTime.Now.AddDays(-9).ToShortDateString();
			// Order 9 is dated nine days before now, and its amount of 1.99 must appear in the
			// current culture's currency format.
			Assert.Contains("<td>9</td><td>" + date + "</td><td>" + string.Format("{0:C}", 1.99m) + "</td>", html);
			// Five owners get "see pets", while Michelle Jonson, who has none, gets "no pets".
			Assert.Equal(5, Count(html, "<td>see pets</td>"));
			Assert.Contains("<td>John Smith</td><td>see pets</td>", html);
			Assert.Contains("<td>Michelle Jonson</td><td>no pets</td>", html);
		}

		[Fact]
		public void CreatedVsBoundRunsItemCreatedBeforeItemDataBound()
		{
			string html = this.site.Get("CreatedVsBound.aspx");
			Assert.Equal(11, Count(html, "<tr>"));
			Assert.Equal(11, Count(html, "<td>ItemCreated - ItemDataBound</td></tr>"));
			// Distinct first-cell ids show that the 11 rows are 11 different records, not one
			// record rendered more than once.
			Assert.Equal(11, Regex.Matches(html, "<tr><td>(\\d+)</td>").Cast<Match>().Select(id => id.Groups[1].Value).Distinct().Count());
		}

		[Fact]
		public void EventsDeletesTheCustomerWhoseDeleteIsPosted()
		{
			string html = this.site.Get("Events.aspx");
			NameValueCollection form = new NameValueCollection();
			// Copies every hidden field, such as the view state, so the postback is accepted. The
			// pattern expects the attributes in type, name, id, value order.
			foreach (Match hidden in Regex.Matches(html, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
				form[hidden.Groups[1].Value] = hidden.Groups[2].Value;
			// Sending the name of the Acme INC row's submit button with its caption is how the
			// form reports that button as clicked.
			form[Regex.Match(html, "<td>Acme INC</td><td><input type=\"submit\" name=\"([^\"]+)\"").Groups[1].Value] = "Delete";

			html = this.site.Post("Events.aspx", form);
			Assert.DoesNotContain("Acme INC", html);
			// Four Delete buttons remain, one for each customer left.
			Assert.Equal(4, Count(html, "value=\"Delete\""));
			Assert.Contains("<td>eVoting 2010</td>", html);
		}

		/// <summary>
		/// The first word of each item of every list that stands under name.
		/// </summary>
		private static string[][] Nested(string html, string name)
		{
			// Singleline lets .*? span line breaks, and because it is lazy it stops at the first
			// </ul> after the name. Within each list, every <li> yields the run of non-space
			// characters that follows it.
			return Regex.Matches(html, Regex.Escape(name) + @"\s*<ul>(.*?)</ul>", RegexOptions.Singleline).Cast<Match>()
				.Select(list => Regex.Matches(list.Groups[1].Value, @"<li>(\S+)").Cast<Match>().Select(item => item.Groups[1].Value).ToArray())
				.ToArray();
		}

		private static void AssertNested(string html, int times)
		{
			// times is how often the page renders each list. Customers and owners without children
			// still get a list, which the empty arrays match.
			Assert.Equal(Enumerable.Repeat(new[] { "1", "2", "5", "8" }, times), Nested(html, "eVoting 2010"));
			Assert.Equal(Enumerable.Repeat(new string[0], times), Nested(html, "Acme INC"));
			Assert.Equal(Enumerable.Repeat(new[] { "Smyth", "Smyth2", "Jaidan" }, times), Nested(html, "John Smith"));
			Assert.Equal(Enumerable.Repeat(new string[0], times), Nested(html, "Michelle Jonson"));
		}

		[Fact]
		public void NestedRepeaterNestsByCastingAndByEval()
		{
			// This page renders each nested list twice.
			AssertNested(this.site.Get("NestedRepeater.aspx"), 2);
		}

		[Fact]
		public void NestedRepeaterWithItemDataBoundNestsInTheHandlers()
		{
			AssertNested(this.site.Get("NestedRepeaterWithItemDataBound.aspx"), 1);
		}
	}
}
