/*
 * At Start, builds the credits by instantiating a CreditsLine for each enabled section header,
 * followed by that section's enabled persons. Each line is placed at currentPosition, which then
 * grows by the offset the line returns. Child CreditsTailElements are then placed after the last
 * line in the same way. LastPosition exposes the final offset, and CreditsScroller uses it to
 * decide when to restart.
 */
using System;
using UnityEngine;

public class Credits : MonoBehaviour
{
    [Serializable]
    public class CreditsLineInfo
    {
        public string text;
        public int sectionID;
        public CreditsLine template;
        public bool isDisabled;
    }

    [SerializeField] CreditsLineInfo[] sections;

    [SerializeField] CreditsLineInfo[] persons;

    [SerializeField] CreditsLine defaultSectionHeaderTemplate;
    [SerializeField] CreditsLine defaultPersonNameTemplate;

    /// <summary>
    /// This is the serialized starting offset; after AddCredits it holds the position just past the
    /// last placed element.
    /// </summary>
    [SerializeField] Vector3 currentPosition = Vector3.zero;
    
    public Vector3 LastPosition { get { return currentPosition; } }

    void Start()
    {
        AddCredits();
    }

    void AddCredits()
    {
        foreach (CreditsLineInfo section in sections)
        {
            if (section.isDisabled) continue;
            AddSection(section);
        }

        // Tail elements are placed in hierarchy order after all the lines, and each advances
        // currentPosition by its own before and after distances.
        foreach (CreditsTailElement tailElement in GetComponentsInChildren<CreditsTailElement>())
        {
            currentPosition += tailElement.ChangePosition(currentPosition);
        }
    }

    void AddSection(CreditsLineInfo header)
    {
        AddLine(header, defaultSectionHeaderTemplate);
        // Persons are matched to a header by sectionID and keep their array order. A person whose
        // sectionID matches no enabled header is never shown.
        CreditsLineInfo[] sectionPersons = Array.FindAll(persons, n => n.sectionID == header.sectionID && !n.isDisabled);
        foreach (CreditsLineInfo person in sectionPersons)
        {
            AddLine(person, defaultPersonNameTemplate);
        }
    }

    void AddLine(CreditsLineInfo lineInfo, CreditsLine defaultTemplate)
    {
        // A per-entry template overrides the default one. The copy is activated, so an inactive
        // template still produces a visible line.
        CreditsLine line = Instantiate(lineInfo.template != null ? lineInfo.template : defaultTemplate);
        line.gameObject.SetActive(true);
        line.transform.SetParent(transform, false);
        currentPosition += line.SetText(lineInfo.text, currentPosition);
    }
}
