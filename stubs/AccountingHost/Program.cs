// Stand-in for the accounting program that the 002 components talk qbXML to; the real host program
// can't be had here. A plain HTTP server on 127.0.0.1 that keeps records in memory and answers the
// requests from that store. It is not the real program: it applies no business rules of its own.
//
//   mono AccountingHost.exe <port> [company.xml]
//
// company.xml holds the <CompanyRet> that CompanyQueryRq answers with.
// Remote-connector route: POST / with the request as the body and its type (0 request, 1 company file
// name, 101 open, 102 close), application, company file, mode and version in X-* headers.
// Online route: POST with a <SignonMsgsRq>; GET (any path) issues a session ticket as "000<ticket>".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace AccountingHost
{
    public class Program
    {
        static readonly string[] TxnTypes = { "Invoice", "Estimate", "SalesOrder", "SalesReceipt", "PurchaseOrder", "Bill", "Check",
            "CreditCardCharge", "CreditCardCredit", "VendorCredit", "JournalEntry", "TimeTracking", "CreditMemo", "ReceivePayment" };

        // total element of a transaction = sum of its line amounts
        static readonly Dictionary<string, string[]> Totals = new Dictionary<string, string[]>
        {
            { "Invoice", new[] { "Subtotal", "BalanceRemaining" } }, { "CreditMemo", new[] { "Subtotal", "TotalAmount" } },
            { "Estimate", new[] { "Subtotal", "TotalAmount" } }, { "SalesOrder", new[] { "Subtotal", "TotalAmount" } },
            { "SalesReceipt", new[] { "Subtotal", "TotalAmount" } }, { "PurchaseOrder", new[] { "TotalAmount" } },
            { "Bill", new[] { "AmountDue" } }, { "Check", new[] { "Amount" } }, { "CreditCardCharge", new[] { "Amount" } },
            { "CreditCardCredit", new[] { "Amount" } }, { "VendorCredit", new[] { "CreditAmount" } }
        };

        readonly Dictionary<string, List<XElement>> store = new Dictionary<string, List<XElement>>();
        readonly Dictionary<string, string> messageSets = new Dictionary<string, string>();
        readonly HashSet<string> tickets = new HashSet<string>();
        readonly XElement company;
        string companyFile = @"C:\Company Files\Sample Company.qbw";
        int counter;

        public Program(XElement companyRet)
        {
            company = companyRet ?? new XElement("CompanyRet");
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8080;
            XElement companyRet = args.Length > 1 ? XElement.Load(args[1]) : null;
            var host = new Program(companyRet);
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("AccountingHost listening on http://127.0.0.1:" + port + "/");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                byte[] body = Encoding.UTF8.GetBytes(host.Handle(context.Request));
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        string Handle(HttpListenerRequest request)
        {
            if (request.HttpMethod == "GET")
            {
                return "000" + NewTicket();
            }
            string text;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                text = reader.ReadToEnd();
            }
            int type;
            int.TryParse(request.Headers["X-Request-Type"], out type);
            switch (type)
            {
                case 1:
                    return companyFile;
                case 101:
                    if (!string.IsNullOrEmpty(request.Headers["X-Company-File"]))
                    {
                        companyFile = request.Headers["X-Company-File"];
                    }
                    return "";
                case 102:
                    return "";
            }
            try
            {
                return Process(text);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                return "Error: -1";
            }
        }

        string NewTicket()
        {
            string ticket = "T" + (++counter) + "-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            tickets.Add(ticket);
            return ticket;
        }

        public string Process(string text)
        {
            // the request may carry a DOCTYPE without a system id and a <?qbxml?> instruction
            text = Regex.Replace(text, @"<\?.*?\?>|<!DOCTYPE[^>]*>", "", RegexOptions.Singleline);
            XElement root = XElement.Parse(text.Trim());
            var response = new XElement("QBXML");
            XElement signon = root.Element("SignonMsgsRq");
            if (signon != null)
            {
                response.Add(new XElement("SignonMsgsRs", signon.Elements().Select(Signon)));
            }
            XElement messages = root.Element("QBXMLMsgsRq");
            if (messages == null)
            {
                return Serialize(response);
            }
            string oldId = (string)messages.Attribute("oldMessageSetID");
            string newId = (string)messages.Attribute("newMessageSetID");
            if (oldId != null)
            {
                string stored;
                return messageSets.TryGetValue(oldId, out stored) ? stored : "";
            }
            response.Add(new XElement("QBXMLMsgsRs", messages.Elements().Select(Answer)));
            string answer = Serialize(response);
            if (newId != null)
            {
                messageSets[newId] = answer;
            }
            return answer;
        }

        static string Serialize(XElement response)
        {
            return "<?xml version=\"1.0\" ?>\n" + response.ToString(SaveOptions.DisableFormatting);
        }

        XElement Signon(XElement rq)
        {
            string name = rq.Name.LocalName.Replace("Rq", "Rs");
            if (rq.Name.LocalName == "SignonTicketRq" && !tickets.Contains((string)rq.Element("SessionTicket") ?? ""))
            {
                return Status(name, 2000, "Error", "The session ticket is not valid.");
            }
            XElement rs = Status(name, 0, "Info", "Status OK");
            rs.Add(new XElement("ServerDateTime", Now()), new XElement("SessionTicket", rq.Name.LocalName == "SignonTicketRq" ? (string)rq.Element("SessionTicket") : NewTicket()));
            return rs;
        }

        static XElement Status(string name, int code, string severity, string message)
        {
            return new XElement(name, new XAttribute("statusCode", code), new XAttribute("statusSeverity", severity), new XAttribute("statusMessage", message));
        }

        static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
        }

        List<XElement> Records(string entity)
        {
            List<XElement> list;
            if (!store.TryGetValue(entity, out list))
            {
                store[entity] = list = new List<XElement>();
            }
            return list;
        }

        static string IdName(string entity)
        {
            return TxnTypes.Contains(entity) ? "TxnID" : "ListID";
        }

        XElement Answer(XElement rq)
        {
            string name = rq.Name.LocalName;
            string rsName = Regex.Replace(name, "Rq$", "Rs");
            if (name == "CompanyQueryRq")
            {
                XElement rs = Status(rsName, 0, "Info", "Status OK");
                rs.Add(new XElement(company));
                return rs;
            }
            if (name == "DataExtAddRq" || name == "DataExtModRq")
            {
                return DataExt(rq, rsName);
            }
            if (name == "ListDelRq" || name == "TxnDelRq" || name == "TxnVoidRq")
            {
                return Delete(rq, rsName);
            }
            Match match = Regex.Match(name, "^(.+)(Add|Mod|Query)Rq$");
            if (!match.Success)
            {
                return Status(rsName, 3250, "Error", "The request " + name + " is not supported.");
            }
            string entity = match.Groups[1].Value;
            switch (match.Groups[2].Value)
            {
                case "Add":
                    return Add(entity, rq.Element(entity + "Add"), rsName);
                case "Mod":
                    return Mod(entity, rq.Element(entity + "Mod"), rsName);
                default:
                    return Query(entity, rq, rsName);
            }
        }

        /// <summary>
        /// Any entity name is accepted and stored with whatever fields the request holds, and no
        /// check is made for a name already in use. The real program refuses a list add whose name
        /// duplicates an existing one.
        /// </summary>
        XElement Add(string entity, XElement add, string rsName)
        {
            if (add == null)
            {
                return Status(rsName, 3000, "Error", "The request has no " + entity + "Add element.");
            }
            string stamp = Now();
            var ret = new XElement(entity + "Ret", new XElement(IdName(entity), (++counter).ToString("X") + "-" + DateTime.Now.Ticks),
                new XElement("TimeCreated", stamp), new XElement("TimeModified", stamp), new XElement("EditSequence", NewEditSequence()));
            if (TxnTypes.Contains(entity))
            {
                ret.Add(new XElement("TxnNumber", counter));
            }
            foreach (XElement child in add.Elements())
            {
                ret.Add(LineRet(child, child.Name.LocalName.Replace("Add", "Ret")));
            }
            if (!TxnTypes.Contains(entity) && ret.Element("Name") == null && ret.Element("LastName") != null)
            {
                ret.Add(new XElement("Name", string.Join(" ", new[] { "FirstName", "MiddleName", "LastName" }.Select(n => (string)ret.Element(n)).Where(n => !string.IsNullOrEmpty(n)))));
            }
            if (ret.Element("Name") != null && ret.Element("FullName") == null)
            {
                ret.Element("Name").AddAfterSelf(new XElement("FullName", (string)ret.Element("Name")));
            }
            Total(entity, ret);
            Records(entity).Add(ret);
            XElement rs = Status(rsName, 0, "Info", "Status OK");
            rs.Add(new XElement(ret));
            return rs;
        }

        string NewEditSequence()
        {
            return (DateTime.Now.Ticks / 10000000 + ++counter).ToString();
        }

        // turns an XLineAdd/XLineMod into the XLineRet the host keeps, with its own TxnLineID
        XElement LineRet(XElement line, string retName)
        {
            if (!Regex.IsMatch(line.Name.LocalName, "Line(Add|Mod)$"))
            {
                return new XElement(line);
            }
            var ret = new XElement(retName, new XElement("TxnLineID", (++counter).ToString("X") + "-" + DateTime.Now.Ticks));
            foreach (XElement child in line.Elements().Where(c => c.Name.LocalName != "TxnLineID"))
            {
                ret.Add(LineRet(child, child.Name.LocalName.Replace("Add", "Ret").Replace("Mod", "Ret")));
            }
            if (ret.Element("Amount") == null && ret.Element("Quantity") != null && ret.Element("Rate") != null)
            {
                ret.Add(new XElement("Amount", ((decimal)ret.Element("Quantity") * (decimal)ret.Element("Rate")).ToString("0.00")));
            }
            return ret;
        }

        /// <summary>
        /// Totals here are plain sums of line amounts, and no sales tax is added. A ReceivePayment
        /// changes no other record, so an invoice's BalanceRemaining never falls when it is paid,
        /// unlike in the real program, where applied payments lower it.
        /// </summary>
        static void Total(string entity, XElement ret)
        {
            string[] names;
            if (!Totals.TryGetValue(entity, out names))
            {
                return;
            }
            decimal sum = ret.Descendants("Amount").Where(a => a.Parent != ret).Sum(a => (decimal)a);
            foreach (string name in names)
            {
                if (ret.Element(name) != null)
                {
                    ret.Element(name).Value = sum.ToString("0.00");
                }
                else
                {
                    ret.Add(new XElement(name, sum.ToString("0.00")));
                }
            }
        }

        XElement Find(string entity, XElement by)
        {
            string id = (string)by.Element(IdName(entity));
            return Records(entity).FirstOrDefault(r => (string)r.Element(IdName(entity)) == id);
        }

        XElement Mod(string entity, XElement mod, string rsName)
        {
            XElement ret = mod == null ? null : Find(entity, mod);
            if (ret == null)
            {
                return Status(rsName, 3120, "Error", "Object specified in the request cannot be found.");
            }
            string sequence = (string)mod.Element("EditSequence");
            if (sequence != (string)ret.Element("EditSequence"))
            {
                return Status(rsName, 3200, "Error", "The provided edit sequence \"" + sequence + "\" is out-of-date.");
            }
            var lineKinds = new HashSet<string>();
            var lines = new List<XElement>();
            foreach (XElement child in mod.Elements())
            {
                string name = child.Name.LocalName;
                if (name == IdName(entity) || name == "EditSequence")
                {
                    continue;
                }
                if (Regex.IsMatch(name, "Line(Mod)$"))
                {
                    string retName = name.Replace("Mod", "Ret");
                    lineKinds.Add(retName);
                    string lineId = (string)child.Element("TxnLineID");
                    XElement old = ret.Elements(retName).FirstOrDefault(l => (string)l.Element("TxnLineID") == lineId);
                    if (old == null)
                    {
                        lines.Add(LineRet(child, retName));
                    }
                    else
                    {
                        var kept = new XElement(old);
                        foreach (XElement field in child.Elements().Where(c => c.Name.LocalName != "TxnLineID"))
                        {
                            kept.Elements(field.Name).Remove();
                            kept.Add(new XElement(field));
                        }
                        lines.Add(kept);
                    }
                    continue;
                }
                XElement existing = ret.Element(name);
                if (existing != null)
                {
                    existing.ReplaceWith(new XElement(child));
                }
                else
                {
                    ret.Add(new XElement(child));
                }
            }
            foreach (string kind in lineKinds)
            {
                ret.Elements(kind).Remove();
            }
            ret.Add(lines);
            if (ret.Element("Name") != null && ret.Element("FullName") != null)
            {
                ret.Element("FullName").Value = (string)ret.Element("Name");
            }
            ret.Element("EditSequence").Value = NewEditSequence();
            ret.Element("TimeModified").Value = Now();
            Total(entity, ret);
            XElement rs = Status(rsName, 0, "Info", "Status OK");
            rs.Add(new XElement(ret));
            return rs;
        }

        XElement Delete(XElement rq, string rsName)
        {
            string kind = rq.Name.LocalName.Replace("Rq", "");
            string entity = (string)rq.Element(kind + "Type");
            XElement ret = entity == null ? null : Find(entity, rq);
            if (ret == null)
            {
                return Status(rsName, 3120, "Error", "Object specified in the request cannot be found.");
            }
            if (kind == "TxnVoid")
            {
                foreach (XElement amount in ret.Descendants("Amount"))
                {
                    amount.Value = "0.00";
                }
                Total(entity, ret);
            }
            else
            {
                Records(entity).Remove(ret);
            }
            XElement rs = Status(rsName, 0, "Info", "Status OK");
            rs.Add(new XElement(kind + "Type", entity), new XElement(ret.Element(IdName(entity))), new XElement("Time" + (kind == "TxnVoid" ? "Voided" : "Deleted"), Now()));
            return rs;
        }

        XElement Query(string entity, XElement rq, string rsName)
        {
            IEnumerable<XElement> found = entity == "Item"
                ? store.Where(p => p.Key.StartsWith("Item")).SelectMany(p => p.Value)
                : Records(entity);
            var ids = rq.Elements().Where(e => e.Name.LocalName == "ListID" || e.Name.LocalName == "TxnID").Select(e => e.Value).ToList();
            var names = rq.Elements("FullName").Select(e => e.Value).ToList();
            var refs = rq.Elements("RefNumber").Select(e => e.Value).ToList();
            if (ids.Count > 0)
            {
                found = found.Where(r => ids.Contains((string)r.Element(IdName(entity)) ?? (string)r.Element("ListID")));
            }
            if (names.Count > 0)
            {
                found = found.Where(r => names.Any(n => string.Equals(n, (string)r.Element("FullName"), StringComparison.OrdinalIgnoreCase)));
            }
            if (refs.Count > 0)
            {
                found = found.Where(r => refs.Contains((string)r.Element("RefNumber")));
            }
            XElement nameFilter = rq.Descendants("NameFilter").FirstOrDefault();
            if (nameFilter != null)
            {
                found = found.Where(r => Matches((string)r.Element("FullName") ?? (string)r.Element("Name"), (string)nameFilter.Element("MatchCriterion"), (string)nameFilter.Element("Name")));
            }
            XElement refFilter = rq.Descendants("RefNumberFilter").FirstOrDefault();
            if (refFilter != null)
            {
                found = found.Where(r => Matches((string)r.Element("RefNumber"), (string)refFilter.Element("MatchCriterion"), (string)refFilter.Element("RefNumber")));
            }
            found = Range(found, rq.Element("NameRangeFilter"), r => (string)r.Element("FullName") ?? (string)r.Element("Name"), "FromName", "ToName");
            found = Range(found, rq.Element("RefNumberRangeFilter"), r => (string)r.Element("RefNumber"), "FromRefNumber", "ToRefNumber");
            found = Range(found, rq.Element("TxnDateRangeFilter"), r => (string)r.Element("TxnDate"), "FromTxnDate", "ToTxnDate");
            found = Range(found, rq.Element("ModifiedDateRangeFilter") ?? rq, r => (string)r.Element("TimeModified"), "FromModifiedDate", "ToModifiedDate");
            XElement party = rq.Element("EntityFilter"), worker = rq.Element("TimeTrackingEntityFilter"), account = rq.Element("AccountFilter");
            if (party != null)
            {
                found = found.Where(r => Refers(r.Elements().Concat(r.Elements().Elements("EntityRef")).Where(e => Regex.IsMatch(e.Name.LocalName, "^(Customer|Vendor|PayeeEntity|Entity)Ref$")), party));
            }
            if (worker != null)
            {
                found = found.Where(r => Refers(r.Elements("EntityRef"), worker));
            }
            if (account != null)
            {
                found = found.Where(r => Refers(r.Descendants().Where(e => e.Name.LocalName.EndsWith("AccountRef")), account));
            }
            string active = (string)rq.Element("ActiveStatus"), paid = (string)rq.Element("PaidStatus");
            // With no ActiveStatus, every record is returned, inactive ones included; the real
            // program returns only active list records when the element is absent.
            if (active == "ActiveOnly" || active == "InactiveOnly")
            {
                found = found.Where(r => ((string)r.Element("IsActive") != "false") == (active == "ActiveOnly"));
            }
            if (paid == "PaidOnly" || paid == "NotPaidOnly")
            {
                found = found.Where(r => ((string)r.Element("IsPaid") == "true" || (decimal?)(r.Element("BalanceRemaining") ?? r.Element("OpenAmount")) == 0) == (paid == "PaidOnly"));
            }
            foreach (XElement balance in rq.Elements("TotalBalanceFilter"))
            {
                string op = (string)balance.Element("Operator");
                decimal amount = (decimal)balance.Element("Amount");
                found = found.Where(r =>
                {
                    int sign = ((decimal?)(r.Element("TotalBalance") ?? r.Element("Balance") ?? r.Element("OpenBalance")) ?? 0).CompareTo(amount);
                    return op.Contains(sign < 0 ? "Less" : sign > 0 ? "Greater" : "Equal");
                });
            }
            int max;
            if (int.TryParse((string)rq.Element("MaxReturned"), out max))
            {
                found = found.Take(max);
            }
            bool lines = (string)rq.Element("IncludeLineItems") == "true";
            bool dataExt = rq.Elements("OwnerID").Any();
            List<XElement> rets = found.Select(r => new XElement(r)).ToList();
            foreach (XElement ret in rets)
            {
                if (!lines)
                {
                    ret.Elements().Where(e => e.Name.LocalName.EndsWith("LineRet")).Remove();
                }
                if (!dataExt)
                {
                    ret.Elements("DataExtRet").Remove();
                }
            }
            XElement rs = rets.Count == 0
                ? Status(rsName, 1, "Info", "A query request did not find a matching object.")
                : Status(rsName, 0, "Info", "Status OK");
            rs.Add(rets);
            return rs;
        }

        static bool Matches(string value, string criterion, string wanted)
        {
            value = value ?? "";
            wanted = wanted ?? "";
            switch (criterion)
            {
                case "StartsWith":
                    return value.StartsWith(wanted, StringComparison.OrdinalIgnoreCase);
                case "EndsWith":
                    return value.EndsWith(wanted, StringComparison.OrdinalIgnoreCase);
                default:
                    return value.IndexOf(wanted, StringComparison.OrdinalIgnoreCase) >= 0;
            }
        }

        // keeps the records whose value lies between the filter's bounds; a bound is compared with as
        // much of the value as it is long, so a date bound takes in the whole day
        static IEnumerable<XElement> Range(IEnumerable<XElement> found, XElement filter, Func<XElement, string> value, string fromName, string toName)
        {
            string from = filter == null ? null : (string)filter.Element(fromName), to = filter == null ? null : (string)filter.Element(toName);
            if (from == null && to == null)
            {
                return found;
            }
            return found.Where(r => value(r) != null
                && (from == null || string.Compare(value(r), from, StringComparison.OrdinalIgnoreCase) >= 0)
                && (to == null || string.Compare(value(r), 0, to, 0, to.Length, StringComparison.OrdinalIgnoreCase) <= 0));
        }

        // whether one of the references names the filter's FullName
        static bool Refers(IEnumerable<XElement> refs, XElement filter)
        {
            return refs.Any(e => string.Equals((string)e.Element("FullName"), (string)filter.Element("FullName"), StringComparison.OrdinalIgnoreCase));
        }

        XElement DataExt(XElement rq, string rsName)
        {
            XElement ext = rq.Elements().First();
            string entity = (string)ext.Element("ListDataExtType") ?? (string)ext.Element("TxnDataExtType");
            XElement owner = null;
            if (entity != null)
            {
                XElement listRef = ext.Element("ListObjRef");
                owner = listRef == null
                    ? Find(entity, ext)
                    : Records(entity).FirstOrDefault(r => (listRef.Element("ListID") != null && (string)r.Element("ListID") == (string)listRef.Element("ListID"))
                        || (listRef.Element("FullName") != null && (string)r.Element("FullName") == (string)listRef.Element("FullName")));
            }
            if (owner == null)
            {
                return Status(rsName, 3120, "Error", "Object specified in the request cannot be found.");
            }
            string name = (string)ext.Element("DataExtName");
            owner.Elements("DataExtRet").Where(d => (string)d.Element("DataExtName") == name).Remove();
            // The type is always STR255TYPE, and the name is stored without any definition being
            // looked up. The real program answers with the type of the defined data extension and
            // refuses a name that has no definition.
            var ret = new XElement("DataExtRet", new XElement("OwnerID", (string)ext.Element("OwnerID") ?? "0"), new XElement("DataExtName", name),
                new XElement("DataExtType", "STR255TYPE"), new XElement("DataExtValue", (string)ext.Element("DataExtValue")));
            owner.Add(ret);
            XElement rs = Status(rsName, 0, "Info", "Status OK");
            rs.Add(new XElement(ret));
            return rs;
        }
    }
}
