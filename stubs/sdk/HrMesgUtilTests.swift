// Stands in for the FIT SDK file HrMesgUtilTests.swift.
