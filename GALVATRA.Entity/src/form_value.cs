/*
 * Defines the form_value record, one stored form submission. The constructor binds it to the
 * form_value table with fvid as identity and sole primary key. Its fgid field carries the same
 * name as form_group's key field, which is how a submission can be matched to its form group. The
 * fields mix reply data (addtime, retime, ipadd, isreply, recontent) with fixed applicant fields
 * from Sex to Ability, each read and written under its own name through getProperty and
 * setProperty.
 */
using System;

namespace GALVATRA.Entity
{
    [Serializable]
    public class form_value : PWMIS.DataMap.Entity.EntityBase
    {
        public form_value()
        {
            this.TableName = "form_value";
            this.EntityMap = PWMIS.Common.EntityMapType.Table;
            this.IdentityName = "fvid";
            this.PrimaryKeys.Add("fvid");
        }

        /// <summary>
        /// The first ten keys are lowercase, while the applicant keys from Sex onward start with a
        /// capital letter. Each accessor must use exactly the spelling listed here, case included.
        /// </summary>
        protected override void SetFieldNames()
        {
            this.PropertyNames = new string[] {
                "fvid",
                "fgid",
                "did",
                "userid",
                "addtime",
                "retime",
                "ipadd",
                "isreply",
                "username",
                "recontent",
                "Sex",
                "Birthday",
                "jobname",
                "Marry",
                "School",
                "Studydegree",
                "Specialty",
                "Gradyear",
                "Telephone",
                "Phone",
                "Address",
                "Email",
                "Resumes",
                "EducationExperience",
                "Ability"};
        }

        public long fvid
        {
            get { return getProperty<long>("fvid"); }
            set { this.setProperty("fvid", value); }
        }

        /// <summary>
        /// fgid is an ordinary field here and not a key, because the constructor names only fvid.
        /// </summary>
        public long fgid
        {
            get { return getProperty<long>("fgid"); }
            set { this.setProperty("fgid", value); }
        }

        public long did
        {
            get { return getProperty<long>("did"); }
            set { this.setProperty("did", value); }
        }

        public long userid
        {
            get { return getProperty<long>("userid"); }
            set { this.setProperty("userid", value); }
        }

        /// <summary>
        /// addtime and retime are both DateTime, and their getters ask for the same type the
        /// setters store.
        /// </summary>
        public DateTime addtime
        {
            get { return getProperty<DateTime>("addtime"); }
            set { this.setProperty("addtime", value); }
        }

        public DateTime retime
        {
            get { return getProperty<DateTime>("retime"); }
            set { this.setProperty("retime", value); }
        }

        public string ipadd
        {
            get { return getProperty<string>("ipadd"); }
            // ipadd passes a length of 33, the same value member passes for lastip.
            set { this.setProperty("ipadd", value, 33); }
        }

        /// <summary>
        /// isreply is a long, not a bool.
        /// </summary>
        public long isreply
        {
            get { return getProperty<long>("isreply"); }
            set { this.setProperty("isreply", value); }
        }

        public string username
        {
            get { return getProperty<string>("username"); }
            set { this.setProperty("username", value, 150); }
        }

        public string recontent
        {
            get { return getProperty<string>("recontent"); }
            set { this.setProperty("recontent", value, int.MaxValue); }
        }

        /// <summary>
        /// Every applicant string from Sex to Resumes passes a length of 250. Sex and Birthday are
        /// strings here, whereas member stores sex as a long and birthday as a DateTime, so copying
        /// between the two records needs a conversion.
        /// </summary>
        public string Sex
        {
            get { return getProperty<string>("Sex"); }
            set { this.setProperty("Sex", value, 250); }
        }

        public string Birthday
        {
            get { return getProperty<string>("Birthday"); }
            set { this.setProperty("Birthday", value, 250); }
        }

        public string jobname
        {
            get { return getProperty<string>("jobname"); }
            set { this.setProperty("jobname", value, 250); }
        }

        public string Marry
        {
            get { return getProperty<string>("Marry"); }
            set { this.setProperty("Marry", value, 250); }
        }

        public string School
        {
            get { return getProperty<string>("School"); }
            set { this.setProperty("School", value, 250); }
        }

        public string Studydegree
        {
            get { return getProperty<string>("Studydegree"); }
            set { this.setProperty("Studydegree", value, 250); }
        }

        public string Specialty
        {
            get { return getProperty<string>("Specialty"); }
            set { this.setProperty("Specialty", value, 250); }
        }

        public string Gradyear
        {
            get { return getProperty<string>("Gradyear"); }
            set { this.setProperty("Gradyear", value, 250); }
        }

        public string Telephone
        {
            get { return getProperty<string>("Telephone"); }
            set { this.setProperty("Telephone", value, 250); }
        }

        public string Phone
        {
            get { return getProperty<string>("Phone"); }
            set { this.setProperty("Phone", value, 250); }
        }

        public string Address
        {
            get { return getProperty<string>("Address"); }
            set { this.setProperty("Address", value, 250); }
        }

        public string Email
        {
            get { return getProperty<string>("Email"); }
            set { this.setProperty("Email", value, 250); }
        }

        public string Resumes
        {
            get { return getProperty<string>("Resumes"); }
            set { this.setProperty("Resumes", value, 250); }
        }

        /// <summary>
        /// EducationExperience and Ability are the only applicant fields given int.MaxValue as
        /// their length instead of 250.
        /// </summary>
        public string EducationExperience
        {
            get { return getProperty<string>("EducationExperience"); }
            set { this.setProperty("EducationExperience", value, int.MaxValue); }
        }

        public string Ability
        {
            get { return getProperty<string>("Ability"); }
            set { this.setProperty("Ability", value, int.MaxValue); }
        }
    }
}
