/*
 * Declares plain data classes for learner cultural, dietary, SEN, contact and transport records,
 * for pastoral groups, and for staff personal, professional, service and medical records. The
 * classes hold no logic: constructors are empty, and apart from ODataResponse's Value property
 * every member is a public field, so an object holds whatever its creator or a serializer writes
 * into it. Aggregates point to smaller classes through single fields and generic lists, forming
 * trees such as TLearnerSEN to TLearnerSENNeedTypes to TLearnerSENNeedTypeNote. Many small types
 * derive from TReferenceClass, TNotes or TLookups and add nothing, so only their type tells them
 * apart.
 */
namespace SIMS8V3Models {
    /// <summary>
    /// Groups a learner's cultural data: nullable flags and dates, one reference object per coded
    /// item, and lists for items that can repeat. The empty constructor leaves every reference
    /// field and list null, so a consumer must null-check each one before reading it.
    /// </summary>
    public class TLearnerCultural {
        /// <summary>
        /// Guid is a value type, so this field can never be null and a null check can't tell
        /// whether an identifier was supplied.
        /// </summary>
        public System.Guid ExternalID;
        /// <summary>
        /// Nullable so that "not recorded" stays distinct from any real date; read Value only after
        /// HasValue is true, or the read throws InvalidOperationException.
        /// </summary>
        public System.Nullable<System.DateTime> DateOfEntryIntoEWBES;
        /// <summary>
        /// These nullable bools are three-state: true, false, or null for unknown, so code must not
        /// read null as false.
        /// </summary>
        public System.Nullable<bool> PreviouslyEducatedInNEWBES;
        public System.Nullable<bool> IsTaughtThroughIrishMedium;
        public System.Nullable<bool> EnglishAsAdditional;
        /// <summary>
        /// Each coded item is held as its own TReferenceClass subclass, so the compiler rejects,
        /// for example, a TReligionRef placed in the Ethnicity field.
        /// </summary>
        public SIMS8V3Models.TCountryOfBirth CountryOfBirth;
        public SIMS8V3Models.TEthnicityRef Ethnicity;
        public SIMS8V3Models.TEthnicDataSourceRef EthnicDataSource;
        public SIMS8V3Models.TReligionRef Religion;
        public SIMS8V3Models.TAsylumSeekerRef AsylumSeeker;
        public SIMS8V3Models.TWelshDataSourceRef WelshDataSource;
        public SIMS8V3Models.TTaughtWelshRef TaughtWelsh;
        /// <summary>
        /// TSpeaksWelshWithParents, TSpeaksWelshAtHome and TSpeaksWelshWithSiblings lack the Ref
        /// suffix but are TReferenceClass subclasses like their neighbours.
        /// </summary>
        public SIMS8V3Models.TSpeaksWelshWithParents SpeaksWelshWithParents;
        public SIMS8V3Models.TSpeaksWelshAtHome SpeaksWelshAtHome;
        public SIMS8V3Models.TSpeaksWelshRef SpeaksWelsh;
        public SIMS8V3Models.TSpeaksWelshWithSiblings SpeaksWelshWithSiblings;
        public SIMS8V3Models.TNationalIdentifierRef NationalIdentifier;
        /// <summary>
        /// Lists start null, not empty; a null list and an empty list are different states, and
        /// adding to a null list throws NullReferenceException.
        /// </summary>
        public System.Collections.Generic.List<SIMS8V3Models.TLearnerLanguageDetail> LearnerLanguageDetails;
        public System.Collections.Generic.List<SIMS8V3Models.TLearnerNationalities> LearnerNationalities;
        public System.Collections.Generic.List<SIMS8V3Models.TLearnerProficiencyInNationalLanguage> NationalLanguageProficiencyTests;
        public System.Collections.Generic.List<SIMS8V3Models.TLearnerPassportDetail> LearnerPassportDetails;
        public System.Collections.Generic.List<SIMS8V3Models.TLearnerNewcomerPeriod> NewcomerPeriods;
        /// <summary>
        /// Holds a single TLearnerTravellerDetail despite the plural name, so only one traveller
        /// record fits here at a time.
        /// </summary>
        public SIMS8V3Models.TLearnerTravellerDetail LearnerTravellerDetails;
        public TLearnerCultural() {}
    }
    /// <summary>
    /// These subclasses declare no members of their own; each exists only so a field's type names
    /// which kind of reference it holds.
    /// </summary>
    public class TReligionRef : SIMS8V3Models.TReferenceClass {public TReligionRef() {}}
    public class TCountryOfBirth : SIMS8V3Models.TReferenceClass {public TCountryOfBirth() {}}
    public class TEthnicityRef : SIMS8V3Models.TReferenceClass {public TEthnicityRef() {}}
    public class TEthnicDataSourceRef : SIMS8V3Models.TReferenceClass {public TEthnicDataSourceRef() {}}
    public class TAsylumSeekerRef : SIMS8V3Models.TReferenceClass {public TAsylumSeekerRef() {}}
    public class TWelshDataSourceRef : SIMS8V3Models.TReferenceClass {public TWelshDataSourceRef() {}}
    public class TTaughtWelshRef : SIMS8V3Models.TReferenceClass {public TTaughtWelshRef() {}}
    public class TSpeaksWelshWithParents : SIMS8V3Models.TReferenceClass {public TSpeaksWelshWithParents() {}}
    public class TSpeaksWelshAtHome : SIMS8V3Models.TReferenceClass {public TSpeaksWelshAtHome() {}}
    public class TSpeaksWelshRef : SIMS8V3Models.TReferenceClass {public TSpeaksWelshRef() {}}
    public class TSpeaksWelshWithSiblings : SIMS8V3Models.TReferenceClass {public TSpeaksWelshWithSiblings() {}}
    public class TNationalIdentifierRef : SIMS8V3Models.TReferenceClass {public TNationalIdentifierRef() {}}
    public class TLanguageRef : SIMS8V3Models.TReferenceClass {public TLanguageRef() {}}
    public class TLanguageUseRef : SIMS8V3Models.TReferenceClass {public TLanguageUseRef() {}}
    public class TSourceOfInformation : SIMS8V3Models.TReferenceClass {public TSourceOfInformation() {}}
    /// <summary>
    /// One language entry for a learner, pairing the language with how it is used and where the
    /// information came from; all three are references that may be null.
    /// </summary>
    public class TLearnerLanguageDetail {
        public System.Guid ExternalID;
        public SIMS8V3Models.TLanguageRef Language;
        public SIMS8V3Models.TLanguageUseRef LanguageUse;
        public SIMS8V3Models.TSourceOfInformation SourceOfInformation;
        public TLearnerLanguageDetail() {}
    }
    /// <summary>
    /// A traveller period with an accommodation type and a source. Both dates are nullable and the
    /// class places no rule on how StartDate and EndDate relate.
    /// </summary>
    public class TLearnerTravellerDetail {
        public System.Guid ExternalID;
        public System.Nullable<System.DateTime> StartDate;
        public System.Nullable<System.DateTime> EndDate;
        public SIMS8V3Models.TTravellerAccommodationTypeRef TravellerAccommodationType;
        public SIMS8V3Models.TTravellerSourceRef TravellerSource;
        public TLearnerTravellerDetail() {}
    }
    public class TTravellerSourceRef : SIMS8V3Models.TReferenceClass {public TTravellerSourceRef() {}}
    public class TTravellerAccommodationTypeRef : SIMS8V3Models.TReferenceClass {public TTravellerAccommodationTypeRef() {}}
    /// <summary>
    /// These four types are list items in TLearnerCultural, yet they are bare TReferenceClass
    /// subclasses rather than classes with their own fields.
    /// </summary>
    public class TLearnerNationalities : SIMS8V3Models.TReferenceClass {public TLearnerNationalities() {}}
    public class TLearnerProficiencyInNationalLanguage : SIMS8V3Models.TReferenceClass {public TLearnerProficiencyInNationalLanguage() {}}
    public class TLearnerPassportDetail : SIMS8V3Models.TReferenceClass {public TLearnerPassportDetail() {}}
    public class TLearnerNewcomerPeriod : SIMS8V3Models.TReferenceClass {public TLearnerNewcomerPeriod() {}}
    public class TDietaryNeedRef : SIMS8V3Models.TReferenceClass {public TDietaryNeedRef() {}}
    public class TUKCountryRef : SIMS8V3Models.TReferenceClass {public TUKCountryRef() {}}
    /// <summary>
    /// One free-meal eligibility period with an optional review date, a UK country reference, a
    /// nullable Protected flag and free-text Notes.
    /// </summary>
    public class TFreeMealEligibility {
        public System.Guid ExternalID;
        public System.Nullable<System.DateTime> StartDate;
        public System.Nullable<System.DateTime> EndDate;
        public System.Nullable<System.DateTime> ReviewDate;
        public SIMS8V3Models.TUKCountryRef UKCountry;
        public System.Nullable<bool> Protected;
        /// <summary>
        /// Notes here is one plain string, unlike the classes that keep notes as a list of TNotes
        /// subclasses.
        /// </summary>
        public string Notes;
        public TFreeMealEligibility() {}
    }
    public class TMealPatternDiningSession : SIMS8V3Models.TReferenceClass {public TMealPatternDiningSession() {}}
    /// <summary>
    /// One meal pattern: a date range plus the dining sessions it covers, held as a list that
    /// starts null.
    /// </summary>
    public class TMealPatterns {
        public System.Guid ExternalID;
        public System.Nullable<System.DateTime> StartDate;
        public System.Nullable<System.DateTime> EndDate;
        public System.Collections.Generic.List<SIMS8V3Models.TMealPatternDiningSession> MealPatternDiningSessions;
        public TMealPatterns() {}
    }
    /// <summary>
    /// A bare date range with an identifier; either end may be null.
    /// </summary>
    public class TFreeSchoolMilkEligibility {
        public System.Guid ExternalID;
        public System.Nullable<System.DateTime> StartDate;
        public System.Nullable<System.DateTime> EndDate;
        public TFreeSchoolMilkEligibility() {}
    }
    /// <summary>
    /// Collects a learner's dietary data as four independent lists, each null until assigned; this
    /// class is named without the T prefix used by most classes here.
    /// </summary>
    public class LearnerDietary {
        public System.Guid ExternalID;
        public System.Collections.Generic.List<SIMS8V3Models.TFreeSchoolMilkEligibility> FreeSchoolMilkEligibilityPeriods;
        public System.Collections.Generic.List<SIMS8V3Models.TFreeMealEligibility> FreeMealEligibilityPeriods;
        public System.Collections.Generic.List<SIMS8V3Models.TMealPatterns> MealPatterns;
        public System.Collections.Generic.List<SIMS8V3Models.TDietaryNeedRef> DietaryNeeds;
        public LearnerDietary() {}
    }
    /// <summary>
    /// One SEN provision for a learner over an optional date range, with a single Comment string
    /// and a separate list of TSENProvisionAttachment notes.
    /// </summary>
    public class TLearnerSENProvisionType {
        public System.Guid ExternalID;
        public System.Nullable<System.DateTime> StartDate;
        public System.Nullable<System.DateTime> EndDate;
        public string Comment;
        public System.Collections.Generic.List<SIMS8V3Models.TSENProvisionAttachment> Notes;
        public SIMS8V3Models.TSENProvisionTypeRef SENProvisionType;
        public TLearnerSENProvisionType() {}
    }
    public class TSENAdviceAndAssessmentRef : SIMS8V3Models.TReferenceClass {public TSENAdviceAndAssessmentRef() {}}
    public class TSENGroupingAndSupportRef : SIMS8V3Models.TReferenceClass {public TSENGroupingAndSupportRef() {}}
    public class TSENCurriculumAndTeachingMethodRef : SIMS8V3Models.TReferenceClass {public TSENCurriculumAndTeachingMethodRef() {}}
    /// <summary>
    /// TLearnerSENNeedTypeNote and TSENProvisionAttachment derive from TNotes, not TReferenceClass,
    /// and add no members.
    /// </summary>
    public class TLearnerSENNeedTypeNote : SIMS8V3Models.TNotes {public TLearnerSENNeedTypeNote() {}}
    public class TSENNeedTypeRef : SIMS8V3Models.TReferenceClass {public TSENNeedTypeRef() {}}
    public class TSENProvisionAttachment : SIMS8V3Models.TNotes {public TSENProvisionAttachment() {}}
    public class TSENProvisionTypeRef : SIMS8V3Models.TReferenceClass {public TSENProvisionTypeRef() {}}
    public class TLearnerSENStatus : SIMS8V3Models.TReferenceClass {public TLearnerSENStatus() {}}
    public class TSubject : SIMS8V3Models.TReferenceClass {public TSubject() {}}
    /// <summary>
    /// Uses FromDate and ToDate where the other dated classes here use StartDate and EndDate; both
    /// are nullable.
    /// </summary>
    public class TLearnerMostAble {
        public System.Guid ExternalID;
        public System.Nullable<System.DateTime> FromDate;
        public System.Nullable<System.DateTime> ToDate;
        public SIMS8V3Models.TSubject Subject;
        public TLearnerMostAble() {}
    }
    /// <summary>
    /// One SEN need for a learner. Rank is a nullable int, so an unranked need stays distinct from
    /// rank 0.
    /// </summary>
    public class TLearnerSENNeedTypes {
        public System.Guid ExternalID;
        public System.Collections.Generic.List<SIMS8V3Models.TLearnerSENNeedTypeNote> Notes;
        public SIMS8V3Models.TSENNeedTypeRef SENNeedType;
        public System.Nullable<System.DateTime> StartDate;
        public System.Nullable<System.DateTime> EndDate;
        public string Description;
        public System.Nullable<int> Rank;
        public TLearnerSENNeedTypes() {}
    }
    /// <summary>
    /// Aggregates a learner's SEN data: a free-text strategies string, three single references, and
    /// four lists for needs, provisions, statuses and most-able subjects.
    /// </summary>
    public class TLearnerSEN {
        public System.Guid ExternalID;
        public string LearningStrategies;
        public SIMS8V3Models.TSENGroupingAndSupportRef SENGroupingAndSupport;
        public SIMS8V3Models.TSENCurriculumAndTeachingMethodRef SENCurriculumAndTeachingMethod;
        public SIMS8V3Models.TSENAdviceAndAssessmentRef SENAdviceAndAssessment;
        public System.Collections.Generic.List<SIMS8V3Models.TLearnerSENNeedTypes> SENNeeds;
        public System.Collections.Generic.List<SIMS8V3Models.TLearnerSENProvisionType> SENProvisions;
        public System.Collections.Generic.List<SIMS8V3Models.TLearnerSENStatus> SENStatuses;
        public System.Collections.Generic.List<SIMS8V3Models.TLearnerMostAble> MostAbleSubjects;
        public TLearnerSEN() {}
    }
    /// <summary>
    /// Derives from TLookups rather than TReferenceClass and adds no members.
    /// </summary>
    public class TLearnerSENLookup : SIMS8V3Models.TLookups {public TLearnerSENLookup() {}}
    /// <summary>
    /// Despite the Ref suffix this is not a TReferenceClass subclass; it carries its own number,
    /// flags, notes and location type.
    /// </summary>
    public class TTelephoneRef {
        public System.Guid ExternalID;
        public string TelephoneNumber;
        public System.Nullable<bool> IsFirstPointOfContact;
        public System.Nullable<bool> UseForAutomatedMessages;
        public string Notes;
        public SIMS8V3Models.TLocationTypeRef LocationType;
        public TTelephoneRef() {}
    }
    /// <summary>
    /// Like TTelephoneRef, an email entry with its own data; its location type is
    /// TEmailLocationTypeRef, a different type from the telephone's TLocationTypeRef.
    /// </summary>
    public class TEmailRef {
        public System.Guid ExternalID;
        public string EmailAddress;
        public System.Nullable<bool> IsMainEmail;
        public System.Nullable<bool> UseForAutomatedMessages;
        public string Notes;
        public SIMS8V3Models.TEmailLocationTypeRef LocationType;
        public TEmailRef() {}
    }
    /// <summary>
    /// A postal address held entirely as strings, including CoordinateX, CoordinateY, USRN and
    /// UPRN, so no numeric parsing happens in this class. LastValidated is nullable.
    /// </summary>
    public class TAddress {
        public System.Guid ExternalID;
        public string Apartment;
        public string BuildingNumber;
        public string BuildingName;
        public string Street;
        public string District;
        public string Town;
        public string AdministrativeArea;
        public string Postcode;
        public string CoordinateX;
        public string CoordinateY;
        public string USRN;
        public string UPRN;
        public string AddressIdentifier;
        public System.Nullable<System.DateTime> LastValidated;
        public SIMS8V3Models.TCountryRef Country;
        public SIMS8V3Models.TResourceProviderRef ResourceProvider;
        public TAddress() {}
    }
    public class TLearnerContactRelationshipTypeRef : SIMS8V3Models.TReferenceClass {public TLearnerContactRelationshipTypeRef() {}}
    public class TLearnerContactDetail : SIMS8V3Models.TReferenceClass {public TLearnerContactDetail() {}}
    /// <summary>
    /// One learner-to-contact link with nullable flags and a nullable Priority, so an unset
    /// priority differs from priority 0.
    /// </summary>
    public class TLearnerContactRelationship {
        public System.Guid ExternalID;
        public System.Nullable<bool> HasCourtOrder;
        public System.Nullable<bool> HasParentalResponsibility;
        public System.Nullable<bool> ReceivesCorrespondance;
        public System.Nullable<bool> ReceivesSchoolReport;
        public System.Nullable<int> Priority;
        public SIMS8V3Models.TLearnerContactRelationshipTypeRef LearnerContactRelationshipType;
        /// <summary>
        /// Points to the contact through TLearnerContactDetail, a bare reference type, not the full
        /// TContactDetails object.
        /// </summary>
        public SIMS8V3Models.TLearnerContactDetail LearnerContact;
        public TLearnerContactRelationship() {}
    }
    /// <summary>
    /// The learner side of contact data: addressing strings, a nullable mailing-point flag, and
    /// lists of relationships, addresses, telephones and emails.
    /// </summary>
    public class TLearnerContactDetails {
        public System.Guid ExternalID;
        public string ParentalSalutation;
        public string ParentalAddressee;
        public System.Nullable<bool> IsMailingPoint;
        public System.Collections.Generic.List<SIMS8V3Models.TLearnerContactRelationship> LearnerContactRelationships;
        /// <summary>
        /// Holds TAddress directly, while TContactContactDetails wraps each address in
        /// TContactContactDetailsAddress with dates and a type.
        /// </summary>
        public System.Collections.Generic.List<SIMS8V3Models.TAddress> Addresses;
        public System.Collections.Generic.List<SIMS8V3Models.TTelephoneRef> Telephones;
        public System.Collections.Generic.List<SIMS8V3Models.TEmailRef> Emails;
        public TLearnerContactDetails() {}
    }
    public class TLocationTypeRef : SIMS8V3Models.TReferenceClass {public TLocationTypeRef() {}}
    public class TCountryRef : SIMS8V3Models.TReferenceClass {public TCountryRef() {}}
    public class TEmailLocationTypeRef : SIMS8V3Models.TReferenceClass {public TEmailLocationTypeRef() {}}
    public class TContactBasicHomeLanguageRef : SIMS8V3Models.TReferenceClass {public TContactBasicHomeLanguageRef() {}}
    public class TContactBasicOccupationReference : SIMS8V3Models.TReferenceClass {public TContactBasicOccupationReference() {}}
    public class TContactBasicContactNotes : SIMS8V3Models.TNotes {public TContactBasicContactNotes() {}}
    /// <summary>
    /// Personal data of a contact: name parts, addressing, job details, references for title,
    /// gender, home language and occupation, and a list of notes.
    /// </summary>
    public class TContactDetails {
        public System.Guid ExternalID;
        public string Surname;
        public string MiddleName;
        public System.Nullable<bool> IsTranslatorRequired;
        public System.Nullable<bool> ParentalBallot;
        public string Honours;
        public string Salutation;
        public string Addressee;
        public string PlaceOfWork;
        public string JobTitle;
        public SIMS8V3Models.TTitleRef Title;
        public SIMS8V3Models.TGenderRef Gender;
        public SIMS8V3Models.TContactBasicHomeLanguageRef HomeLanguage;
        public SIMS8V3Models.TContactBasicOccupationReference Occupation;
        public System.Collections.Generic.List<SIMS8V3Models.TContactBasicContactNotes> Notes;
        public TContactDetails() {}
    }
    /// <summary>
    /// The contact side of contact data, mirroring TLearnerContactDetails with dated addresses and
    /// links back to learners.
    /// </summary>
    public class TContactContactDetails {
        public System.Guid ExternalID;
        public string Addressee;
        public string Salutation;
        public System.Collections.Generic.List<SIMS8V3Models.TTelephoneRef> Telephones;
        public System.Collections.Generic.List<SIMS8V3Models.TEmailRef> Emails;
        public System.Collections.Generic.List<SIMS8V3Models.TContactContactDetailsAddress> Addresses;
        public System.Collections.Generic.List<SIMS8V3Models.TContactContactDetailsLearnerRelationship> LearnerRelationships;
        public TContactContactDetails() {}
    }
    public class TContactAddressTypeRef : SIMS8V3Models.TReferenceClass {public TContactAddressTypeRef() {}}
    /// <summary>
    /// Wraps a TAddress with an optional date range and an address type, so one address can appear
    /// in several dated entries.
    /// </summary>
    public class TContactContactDetailsAddress {
        public System.Guid ExternalID;
        public System.Nullable<System.DateTime> StartDate;
        public System.Nullable<System.DateTime> EndDate;
        public SIMS8V3Models.TAddress Address;
        public SIMS8V3Models.TContactAddressTypeRef AddressType;
        public TContactContactDetailsAddress() {}
    }
    public class TContactLearnerRelationshipTypeRef : SIMS8V3Models.TReferenceClass {public TContactLearnerRelationshipTypeRef() {}}
    public class TContactContactDetailsLearnerDetail : SIMS8V3Models.TReferenceClass {public TContactContactDetailsLearnerDetail() {}}
    /// <summary>
    /// Mirrors TLearnerContactRelationship from the contact side. Its relationship type is
    /// TContactLearnerRelationshipTypeRef, a distinct type from TLearnerContactRelationshipTypeRef,
    /// so values can't be assigned between the two classes without conversion.
    /// </summary>
    public class TContactContactDetailsLearnerRelationship {
        public System.Guid ExternalID;
        public System.Nullable<bool> HasCourtOrder;
        public System.Nullable<bool> HasParentalResponsibility;
        public SIMS8V3Models.TContactLearnerRelationshipTypeRef LearnerContactRelationshipType;
        public System.Nullable<int> Priority;
        public System.Nullable<bool> ReceivesCorrespondance;
        public System.Nullable<bool> ReceivesSchoolReport;
        public SIMS8V3Models.TContactContactDetailsLearnerDetail Learner;
        public TContactContactDetailsLearnerRelationship() {}
    }
    public class LearnerTransportModeOfTravelRef : SIMS8V3Models.TReferenceClass {public LearnerTransportModeOfTravelRef() {}}
    public class LearnerTransportTravelRouteRef : SIMS8V3Models.TReferenceClass {public LearnerTransportTravelRouteRef() {}}
    /// <summary>
    /// A learner's travel arrangement: mode and route references plus a nullable flag for the local
    /// authority providing transport.
    /// </summary>
    public class TLearnerTransport {
        public System.Guid ExternalID;
        public SIMS8V3Models.LearnerTransportModeOfTravelRef ModeOfTravel;
        public SIMS8V3Models.LearnerTransportTravelRouteRef TravelRoute;
        public System.Nullable<bool> LAProvidesTransport;
        public TLearnerTransport() {}
    }
    /// <summary>
    /// One membership of a pastoral group over an optional date range. PastoralGroupType is free
    /// text, and Member and PastoralGroup are small objects with an identifier and a Type string.
    /// </summary>
    public class TPastoralGroupMembers {
        public System.Guid ExternalID;
        public string PastoralGroupType;
        public System.Nullable<System.DateTime> StartDate;
        public System.Nullable<System.DateTime> EndDate;
        public SIMS8V3Models.TMember Member;
        public SIMS8V3Models.TPastoralGroup PastoralGroup;
        public TPastoralGroupMembers() {}
    }
    /// <summary>
    /// One supervision of a pastoral group, shaped like TPastoralGroupMembers but with a supervisor
    /// and a supervisor role in place of a member.
    /// </summary>
    public class TPastoralGroupSupervisions {
        public System.Guid ExternalID;
        public string PastoralGroupType;
        public System.Nullable<System.DateTime> StartDate;
        public System.Nullable<System.DateTime> EndDate;
        public SIMS8V3Models.TSupervisor Supervisor;
        public SIMS8V3Models.TPastoralGroup PastoralGroup;
        public SIMS8V3Models.TSupervisorRole SupervisorRole;
        public TPastoralGroupSupervisions() {}
    }
    /// <summary>
    /// These classes share one shape, an ExternalID and a Type string, yet have no common base, so
    /// one can't be used where another is expected.
    /// </summary>
    public class TPastoralGroupType {
        public System.Guid ExternalID;
        public string Type;
        public TPastoralGroupType() {}
    }
    public class TPastoralGroup {
        public System.Guid ExternalID;
        public string Type;
        public TPastoralGroup() {}
    }
    public class TMember {
        public System.Guid ExternalID;
        public string Type;
        public TMember() {}
    }
    public class TSupervisor {
        public System.Guid ExternalID;
        public string Type;
        public TSupervisor() {}
    }
    public class TSupervisorRole {
        public System.Guid ExternalID;
        public string Type;
        public TSupervisorRole() {}
    }
    /// <summary>
    /// Defines a pastoral group: names, a nullable DisplayOrder, a list of effective date ranges
    /// and a list of associated groups, each list null until set.
    /// </summary>
    public class TPastoralGroupDefinition {
        public System.Guid ExternalID;
        public string PastoralGroupType;
        public string ShortName;
        public string FullName;
        public System.Nullable<int> DisplayOrder;
        public System.Collections.Generic.List<SIMS8V3Models.TEffectiveDate> EffectiveDates;
        public System.Collections.Generic.List<SIMS8V3Models.TAssociatedPastoralGroup> AssociatedGroups;
        public TPastoralGroupDefinition() {}
    }
    /// <summary>
    /// Links a group definition to another group over an optional date range; AssociationType is
    /// free text.
    /// </summary>
    public class TAssociatedPastoralGroup {
        public System.Guid ExternalID;
        public System.Nullable<System.DateTime> StartDate;
        public System.Nullable<System.DateTime> EndDate;
        public string AssociationType;
        public SIMS8V3Models.TPastoralGroupReference PastoralGroupReference;
        public TAssociatedPastoralGroup() {}
    }
    public class TPastoralGroupReference {
        public System.Guid ExternalID;
        public string Type;
        public TPastoralGroupReference() {}
    }
    /// <summary>
    /// One effective period of a group definition; either end may be null.
    /// </summary>
    public class TEffectiveDate {
        public System.Guid ExternalID;
        public System.Nullable<System.DateTime> StartDate;
        public System.Nullable<System.DateTime> EndDate;
        public TEffectiveDate() {}
    }
    /// <summary>
    /// A lookup entry for pastoral groups. IsVisible is a plain bool, so an unset entry reads false
    /// rather than null.
    /// </summary>
    public class TPastoralGroupLookups {
        public System.Guid ExternalID;
        public string LookUpType;
        public string Code;
        public string Description;
        public System.Nullable<int> DisplayOrder;
        public bool IsVisible;
        /// <summary>
        /// Uses TResourceProvider, a class with its own fields, while TAddress uses
        /// TResourceProviderRef.
        /// </summary>
        public SIMS8V3Models.TResourceProvider ResourceProvider;
        public TPastoralGroupLookups() {}
    }
    public class TResourceProvider {
        public System.Guid ExternalID;
        public string Type;
        public TResourceProvider() {}
    }
    public class TMaritalStatusRef : SIMS8V3Models.TReferenceClass {public TMaritalStatusRef() {}}
    public class TNationalIdentityRef : SIMS8V3Models.TReferenceClass {public TNationalIdentityRef() {}}
    public class TReasonForChangeRef : SIMS8V3Models.TReferenceClass {public TReasonForChangeRef() {}}
    /// <summary>
    /// One former legal name of a staff member with the date and reason of the change.
    /// </summary>
    public class TStaffPreviousName {
        public System.Guid ExternalID;
        public string LegalForename;
        public string LegalMiddleNames;
        public string LegalSurname;
        public System.Nullable<System.DateTime> DateOfChange;
        public SIMS8V3Models.TReasonForChangeRef ReasonForChange;
        public TStaffPreviousName() {}
    }
    /// <summary>
    /// Identifying data for a staff member. GenderCategory is a string here, while
    /// TStaffPersonalBasic holds gender as TGenderRef; work telephone and email are single strings.
    /// </summary>
    public class TStaffIndentifiers {
        public System.Guid ExternalID;
        public string Forename;
        public string Surname;
        public System.Nullable<bool> IsDeceased;
        public string StaffCode;
        public string Photograph;
        public string GenderCategory;
        public System.Nullable<bool> DoNotCommunicate;
        public string WorkTelephone;
        public string WorkEmail;
        public string CurrentStatus;
        public string TeacherReferenceNumber;
        public TStaffIndentifiers() {}
    }
    /// <summary>
    /// A staff note with a summary, body and nullable Confidential flag; Attachments is one string,
    /// not a list.
    /// </summary>
    public class TStaffNote {
        public System.Guid ExternalID;
        public string Summary;
        public string Attachments;
        public string Note;
        public System.Nullable<bool> Confidential;
        public TStaffNote() {}
    }
    /// <summary>
    /// Extended personal data: legal names, marital status, date of birth, national identity, and
    /// lists of previous names and notes.
    /// </summary>
    public class TStaffPersonalExtendeds {
        public System.Guid ExternalID;
        public string LegalForename;
        public string LegalMiddleNames;
        public string LegalSurname;
        public SIMS8V3Models.TMaritalStatusRef MaritalStatus;
        public System.Nullable<System.DateTime> DateOfBirth;
        public string QuickNote;
        public SIMS8V3Models.TNationalIdentityRef NationalIdentity;
        public System.Collections.Generic.List<SIMS8V3Models.TStaffPreviousName> PreviousNames;
        public System.Collections.Generic.List<SIMS8V3Models.TStaffNote> Notes;
        public TStaffPersonalExtendeds() {}
    }
    /// <summary>
    /// Basic personal data of a staff member with preferred names and gender and title references.
    /// </summary>
    public class TStaffPersonalBasic {
        public System.Guid ExternalID;
        public string PreferredForename;
        public string PreferredSurname;
        public System.Nullable<bool> IsDeceased;
        public string StaffCode;
        public string Photograph;
        public SIMS8V3Models.TGenderRef Gender;
        public SIMS8V3Models.TTitleRef Title;
        public TStaffPersonalBasic() {}
    }
    /// <summary>
    /// Groups a staff member's role assignments and service records as two lists, each null until
    /// assigned.
    /// </summary>
    public class TStaffService {
        public System.Guid ExternalID;
        public System.Collections.Generic.List<SIMS8V3Models.TStaffRoleAssignment> StaffRoleAssignments;
        public System.Collections.Generic.List<SIMS8V3Models.TStaffServiceRecord> StaffServiceRecords;
        public TStaffService() {}
    }
    /// <summary>
    /// Only an identifier and an optional service date range; no role reference is held here.
    /// </summary>
    public class TStaffRoleAssignment {
        public System.Guid ExternalID;
        public System.Nullable<System.DateTime> ServiceStartDate;
        public System.Nullable<System.DateTime> ServiceEndDate;
        public TStaffRoleAssignment() {}
    }
    /// <summary>
    /// One service period of a staff member tied to a role through TStaffRoleRef.
    /// </summary>
    public class TStaffServiceRecord {
        public System.Guid ExternalID;
        public System.Nullable<System.DateTime> StartDate;
        public System.Nullable<System.DateTime> EndDate;
        public SIMS8V3Models.TStaffRoleRef StaffRole;
        public TStaffServiceRecord() {}
    }
    public class TProficiencyRef : SIMS8V3Models.TReferenceClass {public TProficiencyRef() {}}
    public class TLanguageAssessmentTypeRef : SIMS8V3Models.TReferenceClass {public TLanguageAssessmentTypeRef() {}}
    /// <summary>
    /// One language of a staff member with a nullable first-language flag and proficiency and
    /// assessment references.
    /// </summary>
    public class TStaffLanguageRelationship {
        public SIMS8V3Models.TLanguageRef Language;
        public System.Guid ExternalID;
        public System.Nullable<bool> IsFirstLanguage;
        public SIMS8V3Models.TProficiencyRef Proficiency;
        public SIMS8V3Models.TLanguageAssessmentTypeRef LanguageAssessmentType;
        public TStaffLanguageRelationship() {}
    }
    /// <summary>
    /// Professional data: a nullable teaching flag, a teacher reference number also found in
    /// TStaffIndentifiers, and lists of qualifications, accreditations and past experience.
    /// </summary>
    public class TStaffProfessionals {
        public System.Guid ExternalID;
        public System.Nullable<bool> IsTeachingStaff;
        public string TeacherReferenceNumber;
        public System.Collections.Generic.List<SIMS8V3Models.TStaffQualification> StaffQualifications;
        public System.Collections.Generic.List<SIMS8V3Models.TStaffProfessionalAccreditation> ProfessionalAccreditations;
        public System.Collections.Generic.List<SIMS8V3Models.TStaffExperience> StaffExperiences;
        public TStaffProfessionals() {}
    }
    /// <summary>
    /// One professional accreditation with an optional award date and status, route and type
    /// references.
    /// </summary>
    public class TStaffProfessionalAccreditation {
        public System.Guid ExternalID;
        public System.Nullable<System.DateTime> DateAwarded;
        public SIMS8V3Models.TProfessionalAccreditationStatusRef ProfessionalAccreditationStatus;
        public SIMS8V3Models.TProfessionalAccreditationRouteRef ProfessionalAccreditationRoute;
        public SIMS8V3Models.TProfessionalAccreditationTypeRef ProfessionalAccreditationType;
        public TStaffProfessionalAccreditation() {}
    }
    public class TProfessionalAccreditationTypeRef : SIMS8V3Models.TReferenceClass {public TProfessionalAccreditationTypeRef() {}}
    public class TProfessionalAccreditationRouteRef : SIMS8V3Models.TReferenceClass {public TProfessionalAccreditationRouteRef() {}}
    public class TProfessionalAccreditationStatusRef : SIMS8V3Models.TReferenceClass {public TProfessionalAccreditationStatusRef() {}}
    /// <summary>
    /// One qualification. Country is TCountryOfOriginRef, not TCountryRef, and Verified is
    /// nullable, so unknown stays distinct from false.
    /// </summary>
    public class TStaffQualification {
        public System.Guid ExternalID;
        public SIMS8V3Models.TQualificationLevelRef QualificationLevel;
        public SIMS8V3Models.TCountryOfOriginRef Country;
        public SIMS8V3Models.TSecondSubjectQualifiedRef SecondSubjectQualified;
        public SIMS8V3Models.TFirstSubjectQualifiedRef FirstSubjectQualified;
        public SIMS8V3Models.TClassOfDegreeRef ClassOfDegree;
        public System.Nullable<bool> Verified;
        public System.Nullable<System.DateTime> DateAwarded;
        public string LocalAuthorityClassification;
        public string Comments;
        public string Title;
        public TStaffQualification() {}
    }
    public class TClassOfDegreeRef : SIMS8V3Models.TReferenceClass {public TClassOfDegreeRef() {}}
    public class TSecondSubjectQualifiedRef : SIMS8V3Models.TReferenceClass {public TSecondSubjectQualifiedRef() {}}
    public class TFirstSubjectQualifiedRef : SIMS8V3Models.TReferenceClass {public TFirstSubjectQualifiedRef() {}}
    public class TCountryOfOriginRef : SIMS8V3Models.TReferenceClass {public TCountryOfOriginRef() {}}
    public class TQualificationLevelRef : SIMS8V3Models.TReferenceClass {public TQualificationLevelRef() {}}
    /// <summary>
    /// One past post of a staff member. StaffRole and Employer are strings here, unlike the
    /// TStaffRoleRef in TStaffServiceRecord.
    /// </summary>
    public class TStaffExperience {
        public System.Guid ExternalID;
        public string Note;
        public string ReasonForLeaving;
        public System.Nullable<System.DateTime> DateOfLeaving;
        public System.Nullable<System.DateTime> DateOfArrival;
        public string StaffRole;
        public string Employer;
        public TStaffExperience() {}
    }
    /// <summary>
    /// Staff cultural data, using the same TEthnicityRef and TReligionRef types as
    /// TLearnerCultural, plus a list of languages.
    /// </summary>
    public class TStaffCulturals {
        public System.Guid ExternalID;
        public SIMS8V3Models.TEthnicityRef Ethnicity;
        public SIMS8V3Models.TReligionRef Religion;
        public System.Collections.Generic.List<SIMS8V3Models.TStaffLanguageRelationship> Languages;
        public TStaffCulturals() {}
    }
    public class TStaffRoleRef : SIMS8V3Models.TReferenceClass {public TStaffRoleRef() {}}
    /// <summary>
    /// Extended service data: a national insurance number and a list of service record details,
    /// held under a singular field name.
    /// </summary>
    public class TStaffServiceExtended {
        public System.Guid ExternalID;
        public string NationalInsuranceNumber;
        public System.Collections.Generic.List<SIMS8V3Models.TStaffServiceRecordDetails> StaffServiceRecordDetail;
        public TStaffServiceExtended() {}
    }
    /// <summary>
    /// Details of one service period: start dates, previous and next employers, destination, notes
    /// and a leaving-reason reference.
    /// </summary>
    public class TStaffServiceRecordDetails {
        public System.Guid ExternalID;
        public System.Nullable<System.DateTime> ContinuousServiceStartDate;
        public System.Nullable<System.DateTime> LocalAuthorityStartDate;
        public string PreviousEmployer;
        public string Destination;
        public string NextEmployer;
        public string Notes;
        public SIMS8V3Models.TReasonForLeaving ReasonForLeaving;
        public TStaffServiceRecordDetails() {}
    }
    public class TReasonForLeaving : SIMS8V3Models.TReferenceClass {public TReasonForLeaving() {}}
    /// <summary>
    /// Staff medical data: a disability number string, a disability indicator reference, and lists
    /// of impairments and medical notes.
    /// </summary>
    public class TStaffMedical {
        public System.Guid ExternalID;
        public string DisabilityNumber;
        public SIMS8V3Models.TDisabilityIndicator DisabilityIndicator;
        public System.Collections.Generic.List<SIMS8V3Models.TStaffImpairment> Impairments;
        public System.Collections.Generic.List<SIMS8V3Models.TStaffMedicalNote> MedicalNotes;
        public TStaffMedical() {}
    }
    public class TDisabilityIndicator : SIMS8V3Models.TReferenceClass {public TDisabilityIndicator() {}}
    public class TStaffImpairment : SIMS8V3Models.TReferenceClass {public TStaffImpairment() {}}
    public class TStaffMedicalNote : SIMS8V3Models.TReferenceClass {public TStaffMedicalNote() {}}
    /// <summary>
    /// Wraps a list of T in Value, matching the value array that OData collection responses carry
    /// their items in. Value is the only auto-property in this namespace and stays null until set.
    /// </summary>
    public class ODataResponse<T> {
        public System.Collections.Generic.List<T> Value { get; set; }
        public ODataResponse() {}
    }
}
