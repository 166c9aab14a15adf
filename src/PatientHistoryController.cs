/*
 * Builds a random patient record and shows it as labelled text. Start loads the observation lines,
 * name pairs and job rows from text assets, so GetPatientInfo must be called after it.
 * GetPatientInfo picks a name by sex, an observation by the advice flag and a job by chat type.
 * assignValues then writes each label and value to TreatmentRoomText components and calls Intro on
 * each.
 */
using UnityEngine;
using System.Collections.Generic;
using TextFiles;
using CoreValues;

public class PatientHistoryController : MonoBehaviour
{
	
	public GameObject patientName;
	public GameObject patientAge;
	public GameObject patientGender;
	public GameObject patientObservations;
	public GameObject patientHistory;
	
	/// <summary>
	/// Needs at least five entries, used as the labels in this order: name, age, observations, sex,
	/// occupation.
	/// </summary>
	public List<GameObject> patientHistoryObjects = new List<GameObject>();
	
	private int age;
	private string needsAdvice;
	private string gender;
	private string job;
	
	private TextController texts;
	private InsertLineBreak insertLineBreak;
	public PatientChatManager patientChat;
	
	public string firstName;
	public string lastName;
	
	public TextAsset adviceNeededText;
	public TextAsset noAdviceNeededText;
	private List<string> adviceNeeded;
	private List<string> noAdviceNeeded;
	
	public TextAsset malePatientNamesText;
	public TextAsset femalePatientNamesText;
	private List<List<string>> malePatientNames;
	private List<List<string>> femalePatientNames;
	
	public TextAsset patientJobsText;
	private List<List<string>> patientJobs;
	
	private PlayerStats playerStats;
	
	void Awake()
	{
		playerStats = GameObject.Find("Player Stats").GetComponent<PlayerStats>();
	}
	
	// Use this for initialization
	void Start () 
	{
		insertLineBreak = GetComponent<InsertLineBreak>();
		
		adviceNeeded = TextManager.ExtractTextFromFile(adviceNeededText);
		noAdviceNeeded = TextManager.ExtractTextFromFile(noAdviceNeededText);
		malePatientNames = TextManager.ExtractTextFromFileAndRemoveCommas(malePatientNamesText);
		femalePatientNames = TextManager.ExtractTextFromFileAndRemoveCommas(femalePatientNamesText);
		patientJobs = TextManager.ExtractTextFromFileAndRemoveCommas(patientJobsText);
		
	}
	
	public void GetPatientInfo(int patientAge, bool advice, string sex, List<string> chatWords)
	{
		age = patientAge;
		gender = sex;
		
		// Only the exact strings "male" and "female" choose a name; any other value keeps the
		// previous firstName and lastName.
		if(sex == "male")
		{
			GenerateMaleName();
		}
		if(sex == "female")
		{
			GenerateFemaleName();
		}
		
		if(advice)
		{
			// advice needed
			int adviceChoice = Random.Range(0, adviceNeeded.Count);
			// Random.Range with integers excludes the maximum, so the index runs from 0 to Count -
			// 1.
			needsAdvice = adviceNeeded[adviceChoice];
		}
		else
		{
			// advice not needed
			int noAdviceChoice = Random.Range(0, noAdviceNeeded.Count);
			needsAdvice = noAdviceNeeded[noAdviceChoice];
		}
		
		job = generateJob(chatWords);
		
		assignValues();
	}
	
	private void assignValues()
	{
		// name
		patientHistoryObjects[0].GetComponent<TreatmentRoomText>().message = "Name: ";
		patientHistoryObjects[0].GetComponent<TreatmentRoomText>().Intro();
		// The name is shown as the last name, a comma and a line break, then the first name.
		patientName.GetComponent<TreatmentRoomText>().message = lastName + ",\n" + firstName;
		patientName.GetComponent<TreatmentRoomText>().Intro();
		
		//age
		patientHistoryObjects[1].GetComponent<TreatmentRoomText>().message = "Age: ";
		patientHistoryObjects[1].GetComponent<TreatmentRoomText>().Intro();
		patientAge.GetComponent<TreatmentRoomText>().message = age.ToString();
		patientAge.GetComponent<TreatmentRoomText>().Intro();
		
		//observations
		patientHistoryObjects[2].GetComponent<TreatmentRoomText>().message = "Observations: ";
		patientHistoryObjects[2].GetComponent<TreatmentRoomText>().Intro();
		patientObservations.GetComponent<TreatmentRoomText>().message = needsAdvice;
		patientObservations.GetComponent<TreatmentRoomText>().Intro();
		
		// sex
		patientHistoryObjects[3].GetComponent<TreatmentRoomText>().message = "Sex: ";
		patientHistoryObjects[3].GetComponent<TreatmentRoomText>().Intro();
		patientGender.GetComponent<TreatmentRoomText>().message = gender;
		patientGender.GetComponent<TreatmentRoomText>().Intro();
		
		// occupation
		patientHistoryObjects[4].GetComponent<TreatmentRoomText>().message = "Occupation: ";
		patientHistoryObjects[4].GetComponent<TreatmentRoomText>().Intro();
		patientHistory.GetComponent<TreatmentRoomText>().message = job;
		patientHistory.GetComponent<TreatmentRoomText>().Intro();
	}
	
	public void GenerateMaleName()
	{
		List<List<string>> nameList = malePatientNames;
		int firstNameChoice = Random.Range(0, nameList.Count);
		// The first and last names come from rows chosen separately, so they may mix rows. For
		// example, rows [A, B] and [C, D] can give first name A with last name D.
		int lastNameChoice = Random.Range(0, nameList.Count);
		
		firstName = nameList[firstNameChoice][0];
		lastName = nameList[lastNameChoice][1];
	}
	
	public void GenerateFemaleName()
	{
		List<List<string>> nameList = femalePatientNames;
		// Uses the same separate row choice as GenerateMaleName, over the female list.
		int firstNameChoice = Random.Range(0, nameList.Count);
		int lastNameChoice = Random.Range(0, nameList.Count);
		
		firstName = nameList[firstNameChoice][0];
		lastName = nameList[lastNameChoice][1];
	}
	
	// Generates a random job from full full set
	private string generateJob(List<string> chatWords)
	{
		List<List<string>> jobsList = patientJobs;
		// The first word of chatWords is matched against the first four chat types in order, and
		// the first match picks the job row with the same index.
		if (chatWords[0] == CoreValues.ValueManager.chatTypes[0] ) 
		{
		job = jobsList[0][UnityEngine.Random.Range(0, jobsList[0].Count)];
		} 
		else if (chatWords[0] == CoreValues.ValueManager.chatTypes[1] ) 
		{
			job = jobsList[1][UnityEngine.Random.Range(0, jobsList[1].Count)];
		} 
		else if (chatWords[0] == CoreValues.ValueManager.chatTypes[2] ) 
		{
			job = jobsList[2][UnityEngine.Random.Range(0, jobsList[2].Count)];
		}
		else if (chatWords[0] == CoreValues.ValueManager.chatTypes[3] ) 
		{
			job = jobsList[3][UnityEngine.Random.Range(0, jobsList[3].Count)];
		}
		else if (playerStats.level == CoreValues.ValueManager.GetLevelWhenPrisonersAppear)
		{
			// Row 4 is used only when no chat type matched and the level is the one where
			// prisoners appear.
			job = jobsList[4][UnityEngine.Random.Range(0, jobsList[4].Count)];
		}
		// With no match and any other level, the job field is not reassigned, so the previous
		// patient's job is returned.
		return job;		
	}
}
