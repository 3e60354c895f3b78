/*
 * Data classes for a learner, school and attendance web API, covering attendance marks,
 * communications, conduct events, exclusions, establishments, registrations, medical and personal
 * records. Most classes are plain public fields that pair an ExternalID Guid with nested objects
 * or references to other records. The abstract bases TReferenceClass, TNotes, TLookups and
 * TMailboxBase hold the shared shapes, and the many empty subclasses only give each reference or
 * lookup its own type. Only the two attendance-record classes opt in to Newtonsoft.Json field by
 * field; the rest use its default handling of public fields. Attendance marks can also be written
 * as hand-built JSON text. SingleSaveFormat joins fragments produced by the event, learner, code
 * and qualifier objects, while BatchFormat writes a flat OData record that names the same three
 * objects only by ExternalID.
 */
using System;

namespace SIMS8V3Models
{
   using System;
   using System.Collections.Generic;
   using System.Text;
   using Newtonsoft.Json;

   /// <summary>
   /// Attendance mark to be sent to the service. Opt-in mode means Newtonsoft.Json reads and writes
   /// only the fields marked [JsonProperty]. Alongside that, the two methods below build their own
   /// JSON text.
   /// </summary>
   [JsonObject(MemberSerialization.OptIn)]
   public class TAttendanceRecordForPut
   {
      [JsonProperty]
      public Guid ExternalID;

      [JsonProperty]
      public TLearnerIdentifier Attendee;

      /// <summary>
      /// Declared as the statutory-session subclass, so SingleSaveFormat uses the inherited
      /// TAttendableEvent.ToString for its Event member.
      /// </summary>
      [JsonProperty]
      public TAttendanceStatutorySessions Event;

      [JsonProperty] 
      public TAttendance_Code AttendanceCode;

      /// <summary>
      /// Read only by SingleSaveFormat; BatchFormat ignores it and writes fixed comment and
      /// lateness values instead.
      /// </summary>
      [JsonProperty] 
      public TAttendanceQualifier Qualifier;

      /// <summary>
      /// Static and not readonly, so these values are shared by every instance and can be
      /// reassigned from anywhere.
      /// </summary>
      public static Guid PresentGuid = Guid.Empty;
      /// <summary>
      /// Guid.NewGuid runs once, when the type is initialized, so the value stays fixed within a
      /// process but differs from one run to the next.
      /// </summary>
      public static Guid AbsentGui = Guid.NewGuid();

      /// <summary>
      /// Builds the nested single-record body by concatenating fragments in a fixed order. Event,
      /// Attendee and AttendanceCode each end with a comma, and the Qualifier fragment has none.
      /// Qualifier must therefore stay last, or the object stops being valid JSON. All four fields
      /// must be non-null, because calling a method on a null one throws NullReferenceException.
      /// </summary>
      public string SingleSaveFormat()
      {
         StringBuilder insert = new StringBuilder();
         insert.AppendLine("{");
         insert.Append(Event.ToString());
         // AppendLine after a fragment that already ends in a newline only adds a blank line,
         // which JSON parsers skip as whitespace.
         insert.AppendLine(Attendee.ToAttendanceMarkInsert());
         insert.Append(AttendanceCode.ToAttendanceCodeInsert());
         insert.Append(Qualifier.ToString());
         insert.AppendLine("}");
         return insert.ToString();
      }

      public string BatchFormat()
      {
         StringBuilder insert = new StringBuilder();
         insert.AppendLine("{");

         insert.AppendLine("\"@odata.type\":\"#AttendanceService.Models.OData.AttendanceRecord\",");
         insert.AppendLine("\"AttendableEvent\":\"" + Event.ExternalID.ToString() + "\",");
         insert.AppendLine("\"SchoolAttendanceCode\":\"" + AttendanceCode.ExternalID.ToString() + "\",");
         insert.AppendLine("\"Learner\":\"" + Attendee.ExternalID.ToString() + "\",");
         insert.AppendLine("\"Comment\":\"Added for testing batch\",");
         insert.AppendLine("\"MinutesLate\":null");
         insert.AppendLine("}");
         return insert.ToString();
      }

   }

   /// <summary>
   /// Attendance mark as read back. It adds presence flags and audit fields to the put shape, and
   /// opt-in serialization applies to its own fields as well.
   /// </summary>
   [JsonObject(MemberSerialization.OptIn)]
   public class TAttendanceRecord : TAttendanceRecordForPut
   {
      /// <summary>
      /// Present and Absent are separate nullable flags; no code here ties them to each other or to
      /// AttendanceCode.
      /// </summary>
      [JsonProperty]
      public bool? Present;

      [JsonProperty] 
      public bool? Absent;

      [JsonProperty]
      public TAttendanceRecorder RecordedBy;

      /// <summary>
      /// Lacks [JsonProperty], so under opt-in mode Newtonsoft.Json neither writes nor reads it; it
      /// is set only by the constructor or by direct assignment.
      /// </summary>
      public DateTime? RecordedOn;
      
      [JsonProperty] 
      public string ChangeProcessName;

      /// <summary>
      /// The event start is kept as a string, not parsed into a DateTime.
      /// </summary>
      [JsonProperty] 
      public string AttendableEventStart;

      /// <summary>
      /// Copies every argument straight into the fields with no checks, so null arguments are
      /// stored as they are and only fail later inside the format methods. ID becomes the inherited
      /// ExternalID, and _Learner becomes Attendee. The qualifier is never taken from the caller:
      /// each instance gets a new one.
      /// </summary>
      public TAttendanceRecord(Guid ID, bool? _Present, bool? _Absent, TAttendanceRecorder _RecordedBy,
         DateTime? _RecordedOn, string _ChangeProcessName, string _Start, TLearnerIdentifier _Learner,
         TAttendanceStatutorySessions _Event, TAttendance_Code _AttCode)
      {
         ExternalID = ID;
         this.Present = _Present;
         this.Absent = _Absent;
         this.RecordedBy = _RecordedBy;
         this.RecordedOn = _RecordedOn;
         this.ChangeProcessName = _ChangeProcessName;
         this.AttendableEventStart = _Start;
         this.Attendee = _Learner;
         this.Event = _Event;
         this.AttendanceCode = _AttCode;
         this.Qualifier = new TAttendanceQualifier();
         // TAttendanceQualifier.ToString treats null the same as 0 and leaves MinutesLate out.
         this.Qualifier.MinutesLate = null;
         // With this fixed text and a null MinutesLate, SingleSaveFormat on a record built here
         // writes "Comment":"Testing" and no MinutesLate member.
         this.Qualifier.Comments = "Testing";

      }
   }

   /// <summary>
   /// Adds no members; it serves as the declared type of the record's Event and inherits the Event
   /// fragment writer.
   /// </summary>
   public class TAttendanceStatutorySessions : TAttendableEvent
   {
      
   }

   /// <summary>
   /// Has no JsonObject attribute, so Newtonsoft.Json's default handling covers all its public
   /// fields.
   /// </summary>
   public class TAttendableEvent
   {
      public Guid ExternalID;
      public string Name;
      public string Description;
      public Guid? SessionType;
      public DateTime? StartDateTime;
      public DateTime? EndDateTime;

      /// <summary>
      /// Writes the "Event" member for SingleSaveFormat, ending in a comma because more members
      /// follow. Only ExternalID comes from the object; name, times and SessionType are left out,
      /// and the type tag is a fixed string.
      /// </summary>
      public override string ToString()
      {
         StringBuilder insert = new StringBuilder();
         insert.AppendLine("  \"Event\": {");
         insert.AppendLine("    \"ExternalID\": \"" + ExternalID.ToString() + "\",");
         insert.AppendLine("    \"Type\": \"Attendance.AttendanceSession\"");
         insert.AppendLine("  },");
         return insert.ToString();
      }
   }

   /// <summary>
   /// Lateness details attached to a mark. Its ExternalID is kept but never written by ToString.
   /// </summary>
   public class TAttendanceQualifier
   {
      public Guid ExternalID;
      public int? MinutesLate;
      public string Comments;

      /// <summary>
      /// Writes the closing "Qualifier" member with no trailing comma. Comments is written as a
      /// JSON string, escaped; a null Comments gives "Comment":"".
      /// </summary>
      public override string ToString()
      {
         StringBuilder insert = new StringBuilder();
         insert.AppendLine("  \"Qualifier\": {");
         // Null and 0 both leave MinutesLate out, and the comma after Comment is written only when
         // MinutesLate follows it. For MinutesLate 10 and Comments "bus", the output lines are
         // "Comment":"bus", and "MinutesLate":10. For 0, only "Comment":"bus" is written. A
         // negative value is not 0, so it is written as it is.
         if (  (this.MinutesLate != null) && (MinutesLate != 0))
         {
            insert.AppendLine("    \"Comment\":" + JsonConvert.ToString(this.Comments) + ",");
            insert.AppendLine("    \"MinutesLate\":" + this.MinutesLate.ToString());
         }
         else
         {
            insert.AppendLine("    \"Comment\":" + JsonConvert.ToString(Comments));
            
         }

         insert.AppendLine("  }");

         return insert.ToString();
      }
   }

   /// <summary>
   /// Common shape of attendance lookup entries. DisplayOrder and IsVisible are nullable, so a
   /// missing value stays null rather than becoming 0 or false.
   /// </summary>
   public class TAttendanceLookups
   {
      public Guid ExternalID;
      public string Code;
      public string Description;
      public string LookupType;
      public TResourceProvider ResourceProvider;
      public int? DisplayOrder;
      public bool? IsVisible;
   }


   public class TPhysicalCategory : TReferenceClass
   {

   }

   public class TStatisticalCategory : TReferenceClass
   {

   }

   public class TStatutoryAttendanceCodeRef : TReferenceClass
   {

   }

   /// <summary>
   /// Statutory code that carries its physical and statistical categories as references.
   /// </summary>
   public class TStatutoryAttendance_Code : TAttendanceLookups
   {
      public TPhysicalCategory PhysicalCategory;
      public TStatisticalCategory StatisticalCategory;
   }

   /// <summary>
   /// School attendance code; its ExternalID is the value both attendance formats send as the
   /// mark's code.
   /// </summary>
   public  class TAttendance_Code : TAttendanceLookups
   {
      public TStatutoryAttendanceCodeRef StatutoryAttendanceCode;

      /// <summary>
      /// Writes the "AttendanceCode" member with a trailing comma, so SingleSaveFormat must follow
      /// it with another member. Code, Description and StatutoryAttendanceCode are not included.
      /// </summary>
      public string ToAttendanceCodeInsert()
      {
         StringBuilder insert = new StringBuilder();
         insert.AppendLine("  \"AttendanceCode\": {");
         insert.AppendLine("    \"ExternalID\": \"" + this.ExternalID.ToString() + "\",");
         insert.AppendLine("    \"Type\": \"Attendance.Lookup\"");
         insert.AppendLine("  },");
         return insert.ToString();
      }

   }

   /// <summary>
   /// Records who made a mark as an id plus a free-text type. It has the same shape as
   /// TReferenceClass but does not derive from it.
   /// </summary>
   public class TAttendanceRecorder
   {
      public Guid ExternalID;
      public string Type;

   }

   /// <summary>
   /// Its own Associations list sits beside the inherited RelatesTo list, and both hold
   /// TCommunicationAssociationRef items.
   /// </summary>
   public class TLoggedCommunication : TMailboxBase
   {
      public DateTime? CommunicationDateTime;
      public string Content;
      public TCommunicationImportanceEnum CommunicationImportance;
      public TCommunicationCategoryRef CommunicationCategory;

      public List<TCommunicationAssociationRef> Associations;
   }

   public class TCommunicationImportanceEnum : TReferenceClass
   {

   }

   public class TCommunicationMethodRef : TReferenceClass
   {

   }

   public class TCommunicationCategoryRef : TReferenceClass
   {

   }

   public class TCommunicationSenderRef : TReferenceClass
   {

   }

   public class TCommunicationRecipientRef : TReferenceClass
   {

   }

   public class TCommunicationAssociationRef : TReferenceClass
   {

   }

   public class TCommunicationLookups : TLookups
   {

   }

   /// <summary>
   /// MessageDirection is a plain nullable int; no named values for it are defined here.
   /// </summary>
   public class TMailboxMessage : TMailboxBase
   {
      public DateTime? MessageDateTime;
      public string FromAddress;
      public TCommunicationImportanceEnum Importance;
      public bool? LogMessage;
      public string MessageContentURL;
      public TCommunicationCategoryRef MessageCategory;
      public int? MessageDirection;
   }

   /// <summary>
   /// Abstract, so only its subclasses can be created; it holds the fields that logged
   /// communications and mailbox messages share. Conversation and ReplyTo are bare Guids rather
   /// than reference objects.
   /// </summary>
   public abstract class TMailboxBase
   {
      public Guid ExternalID;
      public string Summary;
      public string Subject;
      public Guid? Conversation;
      public bool? IsEditable;
      public Guid? ReplyTo;
      public TCommunicationMethodRef CommunicationMethod;
      public TCommunicationSenderRef Sender;
      public List<TCommunicationRecipientRef> Recipients;
      public List<TCommunicationAssociationRef> RelatesTo;
   }

   public class TConductLookup : TLookups
   {

   }

   /// <summary>
   /// Achievement event made of a type reference, the achieving learners each with their own
   /// points, and attached notes.
   /// </summary>
   public class ConductAchievementEvent : TConductGenericEvent
   {
      public TAchievementEventTypeRef AchievementEventType;
      public List<TLearnerAchievementEvent>  Achievers;
      public List<TLearnerAchievementEventDocument> Notes;
   }

   public class TAchievementEventTypeRef : TReferenceClass
   {

   }

   public class TLocationRef : TReferenceClass
   {

   }

   /// <summary>
   /// Fields shared by achievement and behaviour events. The class is not abstract, so it can also
   /// be created on its own.
   /// </summary>
   public class TConductGenericEvent
   {
      public Guid ExternalID;
      public string Summary;
      public DateTime? EventDateTime;
      public TCreatedByRef CreatedBy;
      public TCreatedOnBehalfOfRef CreatedOnBehalfOf;
      public DateTime? CreatedOn;
      public TLocationRef Location;

   }

   public class TCreatedOnBehalfOfRef : TReferenceClass
   {

   }

   public class TCreatedByRef : TReferenceClass
   {

   }

   public class TLearnerAchievementEvent
   {
      public Guid ExternalID;
      /// <summary>
      /// Points for one learner as a nullable double, so "no value" stays separate from an award of
      /// zero.
      /// </summary>
      public double? Points;
      public TLearnerRef Learner;
   }

   /// <summary>
   /// Behaviour event; each involved learner carries a role, points and a follow-up list, and staff
   /// are listed separately with their involvement.
   /// </summary>
   public class TConductBehaviourEvent : TConductGenericEvent
   {
      public TBehaviourEventTypeRef BehaviourEventType;
      public List<TLearnerBehaviourEvent> LearnersInvolved;
      public List<TBehaviourEventStaffInvolved> StaffInvolved;
      public List<TLearnerBehaviourEventDocument> Notes;
   }

   public class TBehaviourEventTypeRef : TReferenceClass
   {

   }

   /// <summary>
   /// NumberOfSchoolDays is a float, so it can hold part days, while SessionsMissed is a whole
   /// count. The history of status changes is held as a list of dated entries.
   /// </summary>
   public class TLearnerExclusion
   {
      public Guid ExternalID;
      public List<TExclusionReasonRefObj> ExclusionReasons;
      public TExclusionTypeRefObj ExclusionType;
      public float? NumberOfSchoolDays;
      public DateTime? ReinstatementDate;
      public List<TExclusionStatuses> ExclusionStatuses;
      public List<TExclusionNote> Notes;
      public DateTime? StartDateTime;
      public DateTime? EndDateTime;
      public int? SessionsMissed;
   }

   public class TExclusionLookup : TLookups
   {

   }

   public class TExclusionReasonRefObj : TReferenceClass
   {

   }

   public class TExclusionTypeRefObj : TReferenceClass
   {

   }

   public class TAchievementEventCategoryLevel : TEventCategoryLevel
   {

   }

   public class TBehaviourEventCategoryLevel : TEventCategoryLevel
   {

   }

   /// <summary>
   /// Point range for a category level; either bound may be null, and no check here relates one to
   /// the other.
   /// </summary>
   public class TEventCategoryLevel : TConductLookup
   {
      public float? MinimumPoints;
      public float? MaximumPoints;
   }

   public class TBehaviourEventFollowUpStatus : TConductLookup
   {

   }

   public class BehaviourEventFollowUpAction : TConductLookup
   {

   }

   public class LearnerBehaviourEventRole : TConductLookup
   {
      public float? UseDefaultPoints;
   }

   /// <summary>
   /// DefaultPoints gives the category's points, and Level and Category point to other lookups by
   /// reference.
   /// </summary>
   public class TBehaviourEventCategory : TConductLookup
   {
      public float? DefaultPoints;
      public TBehaviourEventCategoryLevelRef Level;
      public TBehaviourEventCategoryGroupRef Category;
   }

   public class TBehaviourEventCategoryLevelRef : TReferenceClass
   {

   }

   public class TBehaviourEventCategoryGroupRef : TReferenceClass
   {

   }

   public class TAchievementEventCategory : TConductLookup
   {
      public float? DefaultPoints;
      public TBehaviourEventCategoryLevelRef Level;
      public TBehaviourEventCategoryGroupRef Category;
   }

   public class TAchievementEventCategoryLevelRef : TReferenceClass
   {

   }

   public class TAchievementEventCategoryGroupRef : TReferenceClass
   {

   }

   public class TOwnerReference : TReferenceClass
   {

   }

   public class TLearnerRef : TReferenceClass
   {

   }

   public class TLearnerAchievementEventDocument : TNotes
   {

   }

   public class TLearnerBehaviourEventDocument : TNotes
   {

   }

   public class TLearnerRoleRef : TReferenceClass
   {

   }


   public class TLearnerBehaviourEvent
   {
      public Guid ExternalID;
      public double? Points;
      public TLearnerRoleRef Role;
      public TLearnerRef Learner;
      public List<TBehaviourEventFollowUp> BehaviourEventFollowUp;
   }

   /// <summary>
   /// Notes here is a single string, not a list of TNotes entries as on the events.
   /// </summary>
   public class TBehaviourEventFollowUp
   {
      public Guid ExternalID;
      public DateTime? DueDate;
      public TStaffAssignedToRef StaffAssignedTo;
      public TBehaviourEventFollowUpActionRef BehaviourEventFollowUpAction;
      public TBehaviourEventFollowUpStatusRef BehaviourEventFollowUpStatus;
      public string Notes;
   }

   public class TStaffAssignedToRef : TReferenceClass
   {

   }

   public class TBehaviourEventFollowUpActionRef : TReferenceClass
   {

   }

   public class TBehaviourEventFollowUpStatusRef : TReferenceClass
   {

   }

   public class TBehaviourEventStaffInvolved
   {
      public Guid ExternalID;
      public TStaffRef Staff;
      public TStaffInvolvementRef StaffInvolvement;
   }

   public class TStaffRef : TReferenceClass
   {

   }

   public class TStaffInvolvementRef : TReferenceClass
   {

   }
   
   /// <summary>
   /// One dated status change of an exclusion, together with the reason for it.
   /// </summary>
   public class TExclusionStatuses
   {  
      public Guid ExternalID;
      public TExclusionStatusRefObj Status;
      public TChangeReasonRefObj ChangeReason;
      public DateTime? ChangeDate;
   }

   public class TExclusionStatusRefObj : TReferenceClass
   {

   }

   public class TChangeReasonRefObj : TReferenceClass
   {

   }

   public class TExclusionNote : TNotes
   {

   }

   public class TExclusionMeetingType : TLookups
   {

   }

   public class TExclusionStatus : TLookups
   {

   }

   public class TExclusionStatusChangeReason : TLookups
   {

   }

   public class TExclusionReason : TLookups
   {

   }

   public class TExclusionType : TLookups
   {

   }


   public class TSchool : TEducationalEstablishments
   {

   }

   /// <summary>
   /// RoomLocation reuses the full site type, so a room carries a whole site object rather than a
   /// reference.
   /// </summary>
   public  class TRooms
   {
      public Guid ExternalID;
      public string ShortName;
      public string TelephoneNumber;
      public int? MaximumGroupSize;
      public int? Area;
      public TRoomMainUser RoomMainUser;
      public TEducationalEstablishmentSite RoomLocation;
      public List<TRoomNote> Notes;

   }

   public class TRoomMainUser
   {
      public Guid ExternalID;
      public string Type;

   }

   /// <summary>
   /// Confidential is a plain bool, so it is false unless set, unlike the nullable flag in TNotes.
   /// Attachments is a single string here.
   /// </summary>
   public class TRoomNote
   {
      public Guid ExternalID;
      public string Summary;
      public bool Confidential;
      public string Note;
      public string Attachments;

   }

   public class TReferenceNumberType
   {
      public Guid ExternalID;
      public string Type;

   }


   /// <summary>
   /// Holds the reference number's type as plain text rather than as a TReferenceNumberType object.
   /// </summary>
   public class TEstablishmentReferenceNumber
   {
      public string ReferenceNumber;
      public string ReferenceNumberType;

   }

   public class TEducationalEstablishmentLookups
   {
      public Guid ExternalID;
      public TResourceProviderRef ResourceProvider;
      public string Description;
      public int? DisplayOrder;
      public bool? IsVisible;
      public string LookupType;

   }


   public class TEducationAuthorityRef : TReferenceClass
   {

   }

   public class TEducationalEstablishmentType : TReferenceClass
   {

   }

   public class TGovernanceTypeRef : TReferenceClass
   {

   }

   public class TEducationPhaseRef : TReferenceClass
   {

   }

   public class TIntakeTypeRef : TReferenceClass
   {

   }

   public class TExtendedServiceTypeRef : TReferenceClass
   {

   }

   /// <summary>
   /// Establishment record, which TSchool extends without adding members. Sites, facilities and
   /// reference numbers are nested as full objects, while authority, type, phase and intake are
   /// references.
   /// </summary>
   public class TEducationalEstablishments
   {
      public Guid ExternalID;
      public string Name;
      public string PreferredName;
      public string TelephoneNumber;
      public string EmailAddress;
      public string FaxNumber;
      public string Website;
      public string Logo;
      public string OrganisationID;
      public TAddress Address;
      public List<TEstablishmentReferenceNumber> ReferenceNumbers;
      public TEducationAuthorityRef EducationAuthority;
      public TEducationalEstablishmentTypeRef EducationalEstablishmentType;
      public TGovernanceTypeRef GovernanceType;
      public TEducationPhaseRef EducationPhase;
      public TIntakeTypeRef IntakeType;
      public TExtendedServiceTypeRef ExtendedServices;
      public List<TEducationEstablishmentFacility> Facilities;
      public List<TEducationalEstablishmentSite> Sites;
      public List<TTeachingMediumRef> TeachingMediums;
      public List<TEducationalEstablishmentContact> Contacts;
      public TResourceProviderRef ResourceProvider;

   }

   public class TEducationalEstablishmentTypeRef : TReferenceClass
   {

   }

   /// <summary>
   /// Age limits are nullable ints, and no check here relates MinimumAge to MaximumAge.
   /// </summary>
   public class TEducationEstablishmentFacility
   {
      public int? Capacity;
      public int? MinimumAge;
      public int? MaximumAge;
      public string FacilityType;

   }

   /// <summary>
   /// Each site holds its own address and list of buildings. IsDefaultSite is a per-site nullable
   /// flag, and nothing here limits how many sites set it.
   /// </summary>
   public class TEducationalEstablishmentSite
   {
      public Guid ExternalID;
      public string Name;
      public string ShortName;
      public string TelephoneNumber;
      public string MobileNumber;
      public string EmailAddress;
      public string FaxNumber;
      public bool? IsDefaultSite;
      public string SiteContactName;
      public string WebsiteAddress;
      public TAddress Address;
      public List<TBuilding> Buildings;


   }

   public class TEstablishmentContact
   {
      public Guid ExternalID;
      public string Telephone;
      public string KeyHolder;
      public string Area;
      public TContactRef Contact;

   }

   public class TContactRef : TReferenceClass
   {

   }

   public class TBuilding
   {
      public Guid ExternalID;
      public string Name;
      public string ShortName;
      public string TelephoneNumber;
      public string MobileNumber;
      public string EmailAddress;
      public TAddress Address;


   }

   public class TTeachingMediumRef : TReferenceClass
   {

   }

   public class TEducationalEstablishmentContact
   {
   }


   /// <summary>
   /// Base of the empty reference classes: a target id plus a type name. The subclasses add no
   /// data; they only give each reference field its own type.
   /// </summary>
   public abstract class TReferenceClass
   {
      public Guid ExternalID;
      public string Type;
   }

   /// <summary>
   /// Base for learner and exclusion notes, with a nullable Confidential flag and attachments as a
   /// list of strings.
   /// </summary>
   public abstract class TNotes
   {
      public Guid ExternalID;
      public string Summary;
      public string Note;
      public bool?  Confidential;
      public List<string> Attachments;
   }

   /// <summary>
   /// Base for lookup lists. It differs from TAttendanceLookups by adding ExternalCode and by
   /// holding the provider as a TResourceProviderRef reference.
   /// </summary>
   public abstract class TLookups
   {
      public Guid ExternalID;
      public TResourceProviderRef ResourceProvider;
      public string Description;
      public string Code;
      public int? DisplayOrder;
      public bool? IsVisible;
      public string LookupType;
      public string ExternalCode;
   }


   /// <summary>
   /// A learner's registration identifiers plus dated histories of enrolment, boarding, part-time
   /// attendance and UPN changes.
   /// </summary>
   public class TLearnerRegistrations
   {
      public Guid ExternalID;
      public string AdmissionNumber;
      public string UniquePupilNumber;
      public string UniqueLearnerNumber;
      public string LocalUPN;
      public bool? IsEducatedAtAnotherSiteButNotInASchool;
      public List<TLearnerEnrolment> Enrolments;
      public List<TLearnerBoarderStatus> BoarderStatuses;
      public List<TLearnerPartTimeRecord> PartTimeRecords;
      public List<TLearnerUPNHistory> UPNHistory;
   }

   /// <summary>
   /// Admission, leaving and destination details for one enrolment; changes in enrolment status
   /// over time are a list of entries with start and end dates.
   /// </summary>
   public class TLearnerEnrolment
   {
      public Guid ExternalID;
      public DateTime? DateOfAdmission;
      public DateTime? DateOfLeaving;
      public DateTime? DestinationStartDate;
      public string Destination;
      public TReasonForLeavingRef ReasonForLeaving;
      public TGroundsForRemovalRef GroundsForRemoval;
      public TDestinationEstablishment DestinationEstablishment;
      public List<TLearnerEnrolmentStatus> EnrolmentStatuses;
   }

   public class TLearnerEnrolmentStatus
   {
      public Guid ExternalID;
      public DateTime? StartDate;
      public DateTime? EndDate;
      public TEnrolmentStatusRefObj EnrolmentStatus;
   }

   public class TDestinationEstablishment : TReferenceClass
   {

   }
   
   public class TEnrolmentStatusRefObj : TReferenceClass
   {

   }

   public class TReasonForLeavingRef : TReferenceClass
   {

   }

   public class TGroundsForRemovalRef : TReferenceClass
   {

   }

   public class TBoarderStatusRef : TReferenceClass
   {

   }

   public class TLearnerBoarderStatus
   {
      public Guid ExternalID;
      public TBoarderStatusRef BoarderStatus;
      public DateTime? StartDate;
      public DateTime? EndDate;
   }

   public class TLearnerPartTimeRecord
   {
      public Guid ExternalID;
      public DateTime? StartDate;
      public DateTime? EndDate;

   }

   public class TLearnerUPNHistory
   {
      public Guid ExternalID;
      public DateTime? EndDate;
      public string UniquePupilNumber;
   }

   /// <summary>
   /// MedicalProviders is a single reference, not a list, while the conditions, disabilities,
   /// events, notes and supports are lists.
   /// </summary>
   public class TLearnerMedical
   {
      public Guid ExternalID;
      public string NHSNumber;
      public bool? IsDisabled;
      public bool? IsPregnant;
      public List<TLearnerMedicalCondition> MedicalConditions;
      public List<TLearnerDisability> Disabilities;
      public List<TLearnerMedicalEvent> MedicalEvents;
      public List<TLearnerMedicalNote> MedicalNotes;
      public List<TLearnerParamedicalSupport> LearnerParamedicalSupports;
      public TMedicalProviderRef MedicalProviders;
   }

   public class TLearnerMedicalCondition
   {
      public Guid ExternalID;
      public DateTime? InformationReceivedDate;
      public DateTime? EndDate;
      public List<TLearnerMedicalConditionAttachment> MedicalConditionNotes;
      public TMedicalConditionRef MedicalCondition;
      public string Summary;

   }

   public class TMedicalConditionRef : TReferenceClass
   {

   }

   public class TLearnerMedicalConditionAttachment : TReferenceClass
   {

   }

   public class TDisabilityTypeRef : TReferenceClass
   {

   }

   public class TLearnerDisability
   {
      public Guid ExternalID;
      public DateTime? StartDate;
      public DateTime? EndDate;
      public string Notes;
      public TDisabilityTypeRef DisabilityType;

   }

   public class TLearnerMedicalEvent
   {
      public Guid ExternalID;
      public DateTime? EventDate;
      public DateTime? FollowUpDate;
      public TMedicalEventDescriptionRef MedicalEventDescription;
      public TMedicalEventTypeRef MedicalEventType;
      /// <summary>
      /// MedicalEventNotes is a single reference object, not a list.
      /// </summary>
      public TLearnerMedicalEventAttachment MedicalEventNotes;
   }

   public class TMedicalEventDescriptionRef : TReferenceClass
   {

   }

   public class TMedicalEventTypeRef : TReferenceClass
   {

   }

   public class TLearnerMedicalEventAttachment : TReferenceClass
   {

   }

   public class TLearnerMedicalNote
   {
      public Guid ExternalID;
      public bool? Confidential;
      public string Summary;
      public string Note;
      public List<string> Attachments;
   }

   public class TLearnerParamedicalSupport
   {
      public Guid ExternalID;
      public TParamedicalSupportTypeRef ParamedicalSupportType;
   }

   public class TParamedicalSupportTypeRef : TReferenceClass
   {

   }

   public class TMedicalProviderRef : TReferenceClass
   {

   }

   public class TLearnerGroup
   {
      public Guid ExternalID;
      public string GroupType;
      public int? DisplayOrder;
      public string ShortName;
      public string FullName;

   }

   public class TLearnerLookups : TLookups
   {

   }

   /// <summary>
   /// Legal and preferred names are kept side by side, and gender appears both as a free-text
   /// GenderCategory and as a Gender reference.
   /// </summary>
   public  class TLearnerPersonal
   { 
      public Guid ExternalID;
      public string PreferredForename;
      public string PreferredSurname;
      public string GenderCategory;
      public DateTime? DateOfBirth;
      public DateTime? DateOfDeath;
      public string LegalForename;
      public string LegalMiddleNames;
      public string LegalSurname;
      public string QuickNote;
      public string Photograph;
      public bool? BirthCertificateSeen;
      public TGenderRef Gender;
      public TTitleRef Title;
   }

   public class TResourceProviderRef : TReferenceClass
   {

   }

   public class TTitleRef : TReferenceClass
   {

   }

   public class TGenderRef : TReferenceClass
   {

   }

   /// <summary>
   /// Short learner summary used as the attendee of a mark; its ExternalID is the value both
   /// attendance formats send.
   /// </summary>
   public  class TLearnerIdentifier
   {
      public Guid ExternalID;
      public string Forename;
      public string Surname;
      public string GenderCategory;
      public int? AgeMonths;
      public bool? DoNotCommunicate;
      public TLearnerGroup CurrentYearGroup;
      public TLearnerGroup CurrentPrimaryClass;
      public TLearnerGroup CurrentHouse;
      public string OnRollState;
      public DateTime? DateOfApplication;

      /// <summary>
      /// A null AgeMonths prints as an empty string, so Forename "A", Surname "B" and no age give
      /// "A B Age:  months", while 150 gives "A B Age: 150 months". Null names add nothing, but the
      /// separating space remains.
      /// </summary>
      public override string ToString()
      {
         return this.Forename + " " + this.Surname + " Age: " + this.AgeMonths.ToString() + " months";
      }

      /// <summary>
      /// Writes the "Attendee" member with a trailing comma and a fixed "Learner" type tag; only
      /// ExternalID is taken from the learner.
      /// </summary>
      public string ToAttendanceMarkInsert()
      {
         StringBuilder insert = new StringBuilder();
         insert.AppendLine("  \"Attendee\": {");
         insert.AppendLine("    \"ExternalID\": \"" + this.ExternalID.ToString() + "\",");
         insert.AppendLine("    \"Type\": \"Learner\"");
         insert.AppendLine("  },");
         return insert.ToString();
      }

   }


}
