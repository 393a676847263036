/*
 * Two IOutput implementations turn an IssueResult into JSON files. A caller passes the result to
 * WriteResult, then calls OutputResult with a path. Each writes its main file at that path and,
 * when the result carries errors, writes a second file beside it. BimReviewResultOutput converts
 * each issue to a BimReview and builds fixed-shape JSON for every item. IssueResultOutput
 * serializes the IssueResult as it is.
 */
using Newtonsoft.Json;
using FENBEVO.IDBModel;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace FENBEVO.IDBCommon
{
    public class BimReviewResultOutput : IOutput
    {
        /// <summary>
        /// Null until WriteResult runs; while it is null, OutputResult and OutputErrors do nothing.
        /// </summary>
        private BimReviewResult _result;

        public object Result => _result;

        public void WriteResult(object obj)
        {
            IssueResult issueResult = obj as IssueResult;
            // Each call replaces any earlier result rather than adding to it.
            _result = new BimReviewResult();
            _result.ItemList.AddRange(issueResult.IssueList.Select(c => c.ToBimReview()));
            _result.Errors.AddRange(issueResult.Errors);
        }

        public void OutputResult(string outputPath)
        {
            if (_result == null)
                return;
            List<object> outputs = new List<object>();
            foreach (var item in _result.ItemList)
            {
                // Each hand-built string is parsed back into a JSON object, so the list serializes
                // as nested objects and not as quoted strings.
                string json = GetOutJson(item);
                outputs.Add(JsonConvert.DeserializeObject(json));
            }
            string fileContent = JsonConvert.SerializeObject(outputs, Formatting.Indented);
            File.WriteAllText(outputPath, fileContent);
            OutputErrors(outputPath);
            // The same list is also echoed to standard output as compact JSON, while the file is
            // indented.
            System.Console.WriteLine(JsonConvert.SerializeObject(outputs));
        }

        private void OutputErrors(string outputPath)
        {
            if (_result == null || !_result.Errors.Any())
                return;
            string errorContent = JsonConvert.SerializeObject(_result.Errors, Formatting.Indented);
            var dir = Path.GetDirectoryName(outputPath);
            var fileName = Path.GetFileNameWithoutExtension(outputPath);
            // For an output path reports/out.json, the errors go to reports/out_exceptions.dump.
            File.WriteAllText(Path.Combine(dir, fileName + "_exceptions.dump"), errorContent);
        }

        private string GetOutJson(BimReview bimReview)
        {
            // The JSON is assembled by hand; string values are written as escaped JSON literals so
            // that OutputResult can parse the text back.
            string json = "{";

            // Enum fields are written as quoted integers, so a Problem of NormalWithAudit becomes
            // "3". Comment and StandardCode pass through JsonConvert.ToString, which quotes and
            // escapes them.
            json +=
            "\"reviewCategory\":" + "\"" + ((int)bimReview.ReviewCategory).ToString() + "\""
            + ","
            + "\"problem\":" + "\"" + ((int)bimReview.Problem).ToString() + "\""
            + ","
            + "\"compulsory\":" + "\"" + ((int)bimReview.Compulsory).ToString() + "\""
            + ","
            + "\"comment\":" + JsonConvert.ToString(bimReview.Comment)
            + ","
            + "\"standardCode\":" + JsonConvert.ToString(bimReview.StandardCode)
            + ",";

            json += "\"componentAnnotations\":[";

            for (int i = 0; i < bimReview.ComponentAnnotations.Count; i++)
            {
                ComponentAnnotation cpa = bimReview.ComponentAnnotations[i];
                json += "{";

                // A null field is written as the JSON literal null instead of a quoted string.
                string idStr = cpa.Id != null ? JsonConvert.ToString(cpa.Id) : "null";
                json += "\"id\":" + idStr + ",";
                string typeStr = cpa.Type != null ? JsonConvert.ToString(cpa.Type) : "null";
                json += "\"type\":" + typeStr + ",";
                string storeyStr = cpa.Storey != null ? JsonConvert.ToString(cpa.Storey) : "null";
                json += "\"storey\":" + storeyStr;

                json += "}";
                // A comma follows every entry except the last, so an empty list gives [].
                if (i != bimReview.ComponentAnnotations.Count - 1)
                {
                    json += ",";
                }
            }
            json += "],";
            // Picture annotations are always written as an empty array, whatever the BimReview
            // holds.
            json += "\"pictureAnnotations\":[";
            json += "]";

            json += "}";

            return json;
        }
    }

    public class IssueResultOutput : IOutput
    {
        private IssueResult _result;

        public object Result => _result;

        public void OutputResult(string outputPath)
        {
            if (_result == null)
                return;
            string fileContent = JsonConvert.SerializeObject(_result, Formatting.Indented);
            File.WriteAllText(outputPath, fileContent);
            OutputErrors(outputPath);
        }

        public void WriteResult(object obj)
        {
            // Any argument that is not an IssueResult leaves _result null, so OutputResult then
            // writes nothing.
            _result = obj as IssueResult;
        }

        private void OutputErrors(string outputPath)
        {
            if (_result == null || !_result.Errors.Any())
                return;
            // Errors here use camel-case property names, while the main file keeps the
            // serializer's default names.
            string errorContent = JsonConvert.SerializeObject(_result.Errors, Formatting.Indented, CamelCaseSettings);
            var dir = Path.GetDirectoryName(outputPath);
            var fileName = Path.GetFileNameWithoutExtension(outputPath);
            File.WriteAllText(Path.Combine(dir, fileName + "_exceptions.dump"), errorContent);
        }

        private JsonSerializerSettings CamelCaseSettings
        {
            get
            {
                // A new settings object is built on every read.
                return new JsonSerializerSettings { ContractResolver = new Newtonsoft.Json.Serialization.CamelCasePropertyNamesContractResolver() };
            }
        }
    }
}
