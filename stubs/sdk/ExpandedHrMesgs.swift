// Stands in for the FIT SDK file ExpandedHrMesgs.swift.
