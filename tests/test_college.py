from conftest import get, post, redirected_to


def sign_in(s, name):
    assert get(s, "/College/validateCollege?colName=" + name + "&pass=" + name.lower() + "123").json() is True


def test_view_all_colleges_lists_the_seeded_colleges(s):
    page = get(s, "/College/ViewAllColleges").text
    for name, city in (("UET", "lahore"), ("FAST", "islamabad"), ("KEMU", "lahore"), ("LUMS", "lahore")):
        assert name + "</a>, " + city in page
    assert get(s, "/Files/1.jpg").content[:2] == b"\xff\xd8"


def test_search(s):
    assert redirected_to(get(s, "/College/search?collegeName=kemu"), "/College/detail_view_of_college/3")
    assert redirected_to(get(s, "/College/search?collegeName="), "/College/ViewAllColleges")
    assert redirected_to(get(s, "/College/search?collegeName=nowhere"), "/College/ViewAllColleges")
    assert get(s, "/College/searchAutoComplete").json() == ["UET", "FAST", "KEMU", "LUMS"]


def test_detail_with_and_without_degrees(s):
    page = get(s, "/College/detail_view_of_college/1").text
    assert "<td>BSCS</td><td>700</td><td>800</td><td>900</td><td>50000</td>" in page
    assert "No merit lists yet" in get(s, "/College/detail_view_of_college/4").text


def test_sign_up_stores_the_request_and_its_picture(s):
    assert get(s, "/College/CheckCollegeName?colName=FAST").json() is False
    assert get(s, "/College/CheckCollegeName?colName=GCU").json() is True
    picture = get(s, "/Files/2.jpg").content
    fields = {"Name": "GCU", "Password": "gcu1", "City": "Multan", "Address": "Katchery Road", "Category": "Medical"}
    response = post(s, "/College/saveNewCollege", data=fields, files={"picture": ("gcu.jpg", picture)})
    assert redirected_to(response, "/College/sign_in")
    assert get(s, "/Files/5.jpg").content == picture
    assert get(s, "/College/validateCollege?colName=GCU&pass=gcu1").json() is False


def test_sign_in(s):
    assert "<h2>UET</h2>" not in get(s, "/College/update_college_data?collegeName=uet").text
    assert get(s, "/College/validateCollege?colName=uet&pass=wrong").json() is False
    assert get(s, "/College/validateCollege?colName=uet&pass=uet123").json() is True
    assert "<h2>UET</h2>" in get(s, "/College/update_college_data?collegeName=uet").text
    assert "<h2>UET</h2>" in get(s, "/College/update_college_data").text
    assert "<h2>UET</h2>" in get(s, "/College/update_college_data?collegeName=fast").text
    for page in ("/College/sign_in", "/College/sign_up"):
        assert redirected_to(get(s, page), "/College/update_college_data")


def test_update_data(s):
    data = {"CollegeRequest.Name": "LUMS", "CollegeRequest.Password": "new1", "CollegeRequest.Address": "Sector U",
            "CollegeRequest.City": "Karachi", "CollegeRequest.Description": "Business school", "Category": "Medical"}
    assert not redirected_to(post(s, "/College/saveUpdatedData", data=data), "/College/update_college_data")
    sign_in(s, "LUMS")
    assert redirected_to(post(s, "/College/saveUpdatedData", data=data), "/College/update_college_data")
    page = get(s, "/College/update_college_data").text
    assert 'value="Sector U"' in page and 'value="karachi"' in page and "<option selected=\"selected\">Medical" in page
    assert 'value="new1"' in page and "Business school" in page


def test_admission_date(s):
    sign_in(s, "UET")
    assert redirected_to(get(s, "/College/updateAddmisionDate?date=2027-03-15"), "/College/update_college_data")
    assert "Admission date: 03/15/2027" in get(s, "/College/detail_view_of_college/1").text


def test_add_merit_list(s):
    sign_in(s, "KEMU")
    page = get(s, "/College/add_merit_lists").text
    assert "<option>BBA</option>" in page and "<option>MBBS</option>" not in page
    fields = {"degree": "BBA", "min": "500", "average": "600", "max": "700", "fee": "20000"}
    assert redirected_to(post(s, "/College/addDegreeToCollege", data=fields), "/College/update_college_data")
    assert "<td>BBA</td><td>500</td><td>600</td><td>700</td><td>20000</td>" in get(s, "/College/detail_view_of_college/3").text
    assert "<option>BBA</option>" in get(s, "/College/update_Merit_Lists").text


def test_update_merit_list(s):
    sign_in(s, "FAST")
    assert "<option>BSSE</option>" in get(s, "/College/update_Merit_Lists").text
    assert get(s, "/College/getRecordOfDegree?name=BSSE").json() == {"max": "920", "min": "720", "avg": "820", "fee": "110000"}
    fields = {"degree": "BSSE", "min": "730", "avg": "830", "max": "930", "fee": "115000"}
    assert redirected_to(post(s, "/College/updateDegreeToCollege", data=fields), "/College/update_college_data")
    assert get(s, "/College/getRecordOfDegree?name=BSSE").json() == {"max": "930", "min": "730", "avg": "830", "fee": "115000"}


def test_logout(s):
    sign_in(s, "UET")
    assert redirected_to(get(s, "/College/logout"), "/Home")
    assert "<h2>College sign in</h2>" in get(s, "/College/sign_in").text
