/*
 * Collects month-indexed correction flags for one employee and date into two lists, then answers
 * queries about them. Initialize reads indices 1 to 24 from the employee's miscellaneous
 * information into one list per source and sets the four booleans that the Exist methods return.
 * DateOfNextKorrektur consumes the first list one entry per call, while WurdeKorrigiert only
 * searches the second. Until Initialize succeeds, both lists are empty and all four flags are
 * false.
 */
using System;
using System.Collections;

internal class KorrekturList {
    protected Employee _employee;
    protected DateTime _date;

    protected readonly ArrayList _listHatKorrigiert;
    protected readonly ArrayList _listWurdeKorrigiert;

    protected bool _isHatKorrigiert;
    protected bool _isHatKorrigiertVorjahr;
    protected bool _isWurdeKorrigiert;
    protected bool _isWurdeKorrigiertFolgejahr;

    
    public KorrekturList() {
        _employee = null;
        // A DateTime of zero ticks serves as the not-set value, here and as the empty result of
        // DateOfNextKorrektur.
        _date = new DateTime(0);
        _listHatKorrigiert = new ArrayList();
        _listWurdeKorrigiert = new ArrayList();
        _isHatKorrigiert = false;
        _isHatKorrigiertVorjahr = false;
        _isWurdeKorrigiert = false;
        _isWurdeKorrigiertFolgejahr = false;
    }

    public void Initialize(Employee employee, DateTime date) {
        if (employee != null) {
            DateTime nullDate = new DateTime(0);
            // If either check fails, nothing changes and the lists and flags keep their previous
            // state.
            if (date != nullDate) {
                _employee = employee;
                _date = date;

                SetListHatKorrigiert();
                SetListWurdeKorrigiert();
            }
        }
    }

    public bool HatKorrigiertExist() {
        return _isHatKorrigiert;
    }

    public bool HatKorrigiertVorjahrExist() {
        return _isHatKorrigiertVorjahr;
    }

    public bool WurdeKorrigiertExist() {
        return _isWurdeKorrigiert;
    }

    public bool WurdeKorrigiertFolgejahrExist() {
        return _isWurdeKorrigiertFolgejahr;
    }

    /// <summary>
    /// Removes and returns the first remaining entry as the first day of its month. Indices above
    /// 12 fall in the prior year, so index 14 with a 2010 date gives 1 February 2009. Once the list
    /// is empty, it returns zero ticks.
    /// </summary>
    public DateTime DateOfNextKorrektur() {
        int idx;
        DateTime ret = new DateTime(0);

        if (_listHatKorrigiert.Count > 0) {
            idx = ((KorrekturItem)_listHatKorrigiert[0]).GetMonth();
            if (idx > 12) {
                ret = new DateTime((_date.Year - 1), (idx - 12), 1, 0, 0, 0);
            }
            else {
                ret = new DateTime(_date.Year, (idx), 1, 0, 0, 0);
            }
            _listHatKorrigiert.RemoveAt(0);
        }
        return ret;
    }

    public bool WurdeKorrigiert(int idx) {
        for (int i = 0; i < _listWurdeKorrigiert.Count; i++) {
            KorrekturItem item = (KorrekturItem)_listWurdeKorrigiert[i];
            // Matches only when the month equals idx and any of bits 1, 12, 13 or 14 is set,
            // whatever the year.
            if ((item.GetMonth() == idx) && ((item.GetFlags() & (1 << 1 | 1 << 12 | 1 << 13 | 1 << 14)) != 0)) {
                return true;
            }
        }
        return false;
    }

    protected void SetListHatKorrigiert() {
        _listHatKorrigiert.Clear();

        _isHatKorrigiert = false;
        _isHatKorrigiertVorjahr = false;

        for (int i = 1; i <= 24; i++) {
            int korrFlags = _employee.GetMiscellaneousInformation().GetKorrigiert20zur(i);

            bool hasKorrekturItem;
            // Dates from 2005 on test bits 1, 12, 13 and 14; earlier dates test bits 1, 2, 3 and
            // 8.
            if (_date.Year >= 2005) {
                hasKorrekturItem = (korrFlags & (1 << 1 | 1 << 12 | 1 << 13 | 1 << 14)) != 0;
            }
            else {
                hasKorrekturItem = (korrFlags & (1 << 1 | 1 << 2 | 1 << 3 | 1 << 8)) != 0;
            }

            if (hasKorrekturItem) {
                KorrekturItem item = new KorrekturItem(i, korrFlags);
                _listHatKorrigiert.Add(item);

                if (i > 12) {
                    _isHatKorrigiertVorjahr = true;
                }
            }
        }

        _isHatKorrigiert = (_listHatKorrigiert.Count > 0);
    }

    protected void SetListWurdeKorrigiert() {
        _listWurdeKorrigiert.Clear();

        _isWurdeKorrigiert = false;
        _isWurdeKorrigiertFolgejahr = false;

        for (int i = 1; i <= 24; i++) {
            int korrFlags = _employee.GetMiscellaneousInformation().GetKorrigiert20vor(i);

            // Unlike the other list, any nonzero flag value adds an entry here.
            if (korrFlags != 0) {


                KorrekturItem item = new KorrekturItem(i, korrFlags);
                _listWurdeKorrigiert.Add(item);

                if (i > 12) {
                    _isWurdeKorrigiertFolgejahr = true;
                }

            }
        }

        _isWurdeKorrigiert = (_listWurdeKorrigiert.Count > 0);
    }
};
