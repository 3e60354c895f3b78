// Stand-in for the API gateway and its token service: the data that it serves, loaded from a JSON
// file and kept in memory. Learners name their groups, and marks their learner, session and code,
// by ExternalID; each answer puts the named items in their place.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Gateway
{
    class Store
    {
        JObject data;

        public Store(string file)
        {
            data = JObject.Parse(File.ReadAllText(file));
        }

        public IEnumerable<JObject> Items(string name)
        {
            return data[name].Children<JObject>();
        }

        JObject Find(string name, Guid id)
        {
            return Items(name).FirstOrDefault(item => (Guid)item["ExternalID"] == id);
        }

        /// <summary>
        /// The learners whose current group of that type (PrimaryClass, YearGroup or House) is the
        /// group.
        /// </summary>
        public IEnumerable<JObject> LearnersIn(Guid group, string groupType)
        {
            return Items("Learners").Where(learner => (Guid?)learner["Current" + groupType] == group).Select(Learner);
        }

        JObject Learner(JObject learner)
        {
            JObject shaped = (JObject)learner.DeepClone();
            foreach (string member in new[] { "CurrentYearGroup", "CurrentPrimaryClass", "CurrentHouse" })
            {
                Guid? group = (Guid?)learner[member];
                shaped[member] = group == null ? null : Find("LearnerGroups", group.Value);
            }
            return shaped;
        }

        public IEnumerable<JObject> Marks(bool v2)
        {
            return Items("Marks").Select(mark => Shape(v2, mark));
        }

        public JObject Mark(bool v2, Guid id)
        {
            JObject mark = Find("Marks", id);
            return mark == null ? null : Shape(v2, mark);
        }

        /// <summary>
        /// A stored mark as the V2 or the V3 API gives it.
        /// </summary>
        JObject Shape(bool v2, JObject mark)
        {
            JObject session = Find("Sessions", (Guid)mark["Session"]);
            JObject shaped = new JObject
            {
                ["ExternalID"] = mark["ExternalID"],
                ["Present"] = mark["Present"],
                ["Absent"] = mark["Absent"],
                ["RecordedBy"] = v2 ? mark["RecordedBy"]["ExternalID"] : mark["RecordedBy"],
                ["RecordedOn"] = mark["RecordedOn"],
                ["ChangeProcessName"] = mark["ChangeProcessName"],
                ["AttendableEventStart"] = session["StartDateTime"],
                ["Event"] = session
            };
            if (v2)
            {
                shaped["Learner"] = mark["Learner"];
                shaped["SchoolAttendanceCode"] = mark["Code"];
                shaped["Comment"] = mark["Qualifier"]["Comments"];
            }
            else
            {
                shaped["Attendee"] = Learner(Find("Learners", (Guid)mark["Learner"]));
                shaped["AttendanceCode"] = Find("Lookups", (Guid)mark["Code"]);
                shaped["Qualifier"] = mark["Qualifier"];
            }
            return shaped;
        }

        /// <summary>
        /// Saves a posted mark, in the V2 or the V3 body. A session holds one mark per learner: a
        /// mark for a learner and session that already have one changes it, else a new one is
        /// added. Returns the stored mark in that version's shape.
        /// </summary>
        public JObject Post(bool v2, JObject body, Guid recorder)
        {
            JObject qualifier = v2 ? body : (JObject)body["Qualifier"] ?? new JObject();
            Guid learner = Existing("Learners", v2 ? body["Learner"] : body["Attendee"]?["ExternalID"], "learner");
            Guid session = Existing("Sessions", v2 ? body["AttendableEvent"] : body["Event"]?["ExternalID"], "session");
            Guid code = Existing("Lookups", v2 ? body["SchoolAttendanceCode"] : body["AttendanceCode"]?["ExternalID"], "attendance code");

            JObject mark = Items("Marks").FirstOrDefault(m => (Guid)m["Learner"] == learner && (Guid)m["Session"] == session);
            if (mark == null)
            {
                mark = new JObject
                {
                    ["ExternalID"] = Guid.NewGuid().ToString(),
                    ["Learner"] = learner.ToString(),
                    ["Session"] = session.ToString(),
                    ["ChangeProcessName"] = "API",
                    ["Qualifier"] = new JObject { ["ExternalID"] = Guid.NewGuid().ToString() }
                };
                ((JArray)data["Marks"]).Add(mark);
            }
            mark["Present"] = (bool)body["Present"];
            mark["Absent"] = (bool)body["Absent"];
            mark["Code"] = code.ToString();
            mark["RecordedBy"] = new JObject { ["ExternalID"] = recorder.ToString(), ["Type"] = "Application" };
            mark["RecordedOn"] = DateTime.UtcNow;
            mark["Qualifier"]["MinutesLate"] = (int?)qualifier["MinutesLate"];
            mark["Qualifier"]["Comments"] = (string)qualifier["Comment"];
            return Shape(v2, mark);
        }

        /// <summary>
        /// The id that the body gives, which must name an item of the list.
        /// </summary>
        Guid Existing(string name, JToken id, string what)
        {
            Guid guid;
            if (id == null || !Guid.TryParse((string)id, out guid) || Find(name, guid) == null)
            {
                throw new ArgumentException("No " + what + " " + id);
            }
            return guid;
        }
    }
}
