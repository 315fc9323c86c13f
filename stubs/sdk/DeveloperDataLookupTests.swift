// Stands in for the FIT SDK file DeveloperDataLookupTests.swift.
