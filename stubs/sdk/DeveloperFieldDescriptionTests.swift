// Stands in for the FIT SDK file DeveloperFieldDescriptionTests.swift.
